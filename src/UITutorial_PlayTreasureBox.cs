/*
 * Points at the treasure box button of the play screen and pauses the game when the step is
 * enabled. The first click on the real button removes the listener and hands the tutorial back to
 * thisControl.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UITutorial_PlayTreasureBox : UITutorial
{
    private UISprite play_TreasureBox;
    public UISprite spr_TreasureBox;

    private void Start()
    {
        UIPlay iplay = UnityEngine.Object.FindObjectOfType(typeof(UIPlay)) as UIPlay;
        if (!object.ReferenceEquals(iplay, null))
        {
            // The real button's sprite is stored, but this class never reads it.
            this.play_TreasureBox = iplay.uiPlayTreasureBox.btnTreasureBox.GetComponent<UISprite>();
            UIEventListener.Get(iplay.uiPlayTreasureBox.btnTreasureBox.gameObject).onClick += this.OnClickTreasureBox;
        }
    }

    private void OnClickTreasureBox(GameObject button)
    {
        UIEventListener.Get(button.gameObject).onClick -= this.OnClickTreasureBox;
        base.thisControl.Recycle(this);
    }

    /// <summary>
    /// No InitOnDisable override appears here, so this class does not resume the game itself.
    /// </summary>
    public override void InitOnEnable()
    {
        if (Singleton<GameControl>.Instance != null)
        {
            Singleton<GameControl>.Instance.setPause();
        }
    }
}
