/*
 * Confirms the treasure box opening step. Clicking btnConfirm only hides this object through
 * SpecialEffectControl and leaves it registered. Clicking the Continue button of UITreasureBoxOpen
 * removes that listener and recycles the tutorial.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UITutorial_OpenTreasureBoxHint : UITutorial
{
    public UIButton btnConfirm;

    private void Start()
    {
        // btnConfirm is dereferenced without a check and must be set.
        UIEventListener.Get(this.btnConfirm.gameObject).onClick += this.OnClickConfirm;
        UITreasureBoxOpen iOpen = UnityEngine.Object.FindObjectOfType<UITreasureBoxOpen>();
        if (iOpen != null)
        {
            UIEventListener.Get(iOpen.btnContinue.gameObject).onClick += this.OnClickContinue;
        }
    }

    private void OnClickConfirm(GameObject button)
    {
        // The confirm listener stays registered, so the object only goes out of view here.
        SpecialEffectControl.SetActive(gameObject, false, false);
    }

    private void OnClickContinue(GameObject button)
    {
        UIEventListener.Get(button.gameObject).onClick -= this.OnClickContinue;
        base.thisControl.Recycle(this);
    }
}
