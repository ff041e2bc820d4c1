/*
 * Points the player at the back-move button of the play screen and keeps the game paused while
 * this step is shown. Start finds the UIPlay screen, remembers its back button's sprite and
 * listens for presses on that button. Update copies that sprite's size onto spr_Back every frame,
 * so the highlight keeps matching the real button. The first press-down removes the listener and
 * hands this tutorial back to thisControl.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UITutorial_Back : UITutorial
{
    /// <summary>
    /// Sprite of the real back button on the UIPlay screen; it stays null when no UIPlay is found,
    /// and Update then does nothing.
    /// </summary>
    private UISprite play_Back;
    public UISprite spr_Back;

    private void Start()
    {
        UIPlay iplay = UnityEngine.Object.FindObjectOfType(typeof(UIPlay)) as UIPlay;
        if (iplay != null)
        {
            this.play_Back = iplay.btnMoveBack.GetComponent<UISprite>();
            UIEventListener.Get(iplay.btnMoveBack.gameObject).onPress += this.OnPressBack;
        }
    }

    public override void InitOnDisable()
    {
        if (Singleton<GameControl>.Instance != null)
        {
            Singleton<GameControl>.Instance.setResume();
        }
    }

    public override void InitOnEnable()
    {
        if (Singleton<GameControl>.Instance != null)
        {
            Singleton<GameControl>.Instance.setPause();
        }
    }

    private void OnPressBack(GameObject button, bool press)
    {
        // Only the press-down event counts; the matching release, which arrives with press false,
        // is ignored.
        if (press)
        {
            UIEventListener.Get(button.gameObject).onPress -= this.OnPressBack;
            base.thisControl.Recycle(this);
        }
    }

    private void Update()
    {
        if (this.spr_Back != null && this.play_Back != null)
        {
            this.spr_Back.width = this.play_Back.width;
            this.spr_Back.height = this.play_Back.height;
        }
    }
}
