using System;
using System.Collections.Generic;
using UnityEngine;

public class UITutorial_OpenTreasureBoxHint : UITutorial
{
    public UIButton btnConfirm;

    private void Start()
    {
        UIEventListener confirmListener = UIEventListener.Get(this.btnConfirm.gameObject);
        confirmListener.onClick = (UIEventListener.VoidDelegate)Delegate.Combine(confirmListener.onClick, new UIEventListener.VoidDelegate(this.OnClickConfirm));
        UITreasureBoxOpen iOpen = UnityEngine.Object.FindObjectOfType<UITreasureBoxOpen>();
        if (iOpen != null)
        {
            UIEventListener continueListener = UIEventListener.Get(iOpen.btnContinue.gameObject);
            continueListener.onClick = (UIEventListener.VoidDelegate)Delegate.Combine(continueListener.onClick, new UIEventListener.VoidDelegate(this.OnClickContinue));
        }
    }

    private void OnClickConfirm(GameObject button)
    {
        SpecialEffectControl.SetActive(base.gameObject, false, false);
    }

    private void OnClickContinue(GameObject button)
    {
        UIEventListener listener = UIEventListener.Get(button.gameObject);
        listener.onClick = (UIEventListener.VoidDelegate)Delegate.Remove(listener.onClick, new UIEventListener.VoidDelegate(this.OnClickContinue));
        base.thisControl.Recycle(this);
    }
}
