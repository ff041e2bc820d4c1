/*
 * Points at the forward-move button of the play screen. Update copies that button's sprite size
 * onto spr_Forward every frame. The first press-down on the real button removes the listener and
 * hands this tutorial back to thisControl.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UITutorial_Forward : UITutorial
{
    public UISprite spr_Forward;
    private UISprite play_Forward;

    private void Start()
    {
        UIPlay iplay = UnityEngine.Object.FindObjectOfType(typeof(UIPlay)) as UIPlay;
        // ReferenceEquals compares only the plain reference, without the engine's own null test
        // for destroyed objects.
        if (!object.ReferenceEquals(iplay, null))
        {
            this.play_Forward = iplay.btnMoveForward.GetComponent<UISprite>();
            UIEventListener.Get(iplay.btnMoveForward.gameObject).onPress += this.OnPressMoveForward;
        }
    }

    private void OnPressMoveForward(GameObject button, bool press)
    {
        // Release events, which carry press false, leave the tutorial in place.
        if (press)
        {
            UIEventListener.Get(button.gameObject).onPress -= this.OnPressMoveForward;
            base.thisControl.Recycle(this);
        }
    }

    private void Update()
    {
        if (this.spr_Forward != null && this.play_Forward != null)
        {
            this.spr_Forward.width = this.play_Forward.width;
            this.spr_Forward.height = this.play_Forward.height;
        }
    }
}
