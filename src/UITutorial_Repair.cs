/*
 * Points at the repair button of the play screen and copies its colour onto spr_Repair every
 * frame. The first click on the real button removes the listener and hands this tutorial back to
 * thisControl.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UITutorial_Repair : UITutorial
{
    public UISprite spr_Repair;
    private UISprite play_Repair;

    private void Start()
    {
        UIPlay iplay = UnityEngine.Object.FindObjectOfType(typeof(UIPlay)) as UIPlay;
        if (!object.ReferenceEquals(iplay, null))
        {
            this.play_Repair = iplay.btnRepair.GetComponent<UISprite>();
            UIEventListener.Get(iplay.btnRepair.gameObject).onClick += this.OnClickRepair;
        }
    }

    private void OnClickRepair(GameObject button)
    {
        UIEventListener.Get(button.gameObject).onClick -= this.OnClickRepair;
        base.thisControl.Recycle(this);
    }

    private void Update()
    {
        // ReferenceEquals checks only for an unset reference, not the engine's destroyed-object
        // state.
        if (!object.ReferenceEquals(this.spr_Repair, null) && !object.ReferenceEquals(this.play_Repair, null))
        {
            this.spr_Repair.color = this.play_Repair.color;
        }
    }
}
