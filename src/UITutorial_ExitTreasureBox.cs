/*
 * Points at the exit button of the treasure box screen. Each frame it copies that button's colour
 * onto spr_Exit. On the first click it hides itself and hands itself back to thisControl 0.3
 * seconds later.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UITutorial_ExitTreasureBox : UITutorial
{
    private UISprite treasureBox_Exit;
    public UISprite spr_Exit;

    private void Start()
    {
        UITreasureBox iTBox = UnityEngine.Object.FindObjectOfType<UITreasureBox>();
        if (null != iTBox)
        {
            this.treasureBox_Exit = iTBox.btnExit.GetComponent<UISprite>();
            UIEventListener.Get(iTBox.btnExit.gameObject).onClick += this.OnClickExit;
        }
    }

    private void OnClickExit(GameObject button)
    {
        UIEventListener.Get(button.gameObject).onClick -= this.OnClickExit;
        // The object is hidden at once, while the Recycle call waits 0.3 seconds through Invoke of
        // OnRecycle.
        NGUITools.SetActive(gameObject, false);
        base.Invoke("OnRecycle", 0.3f);
    }

    private void OnRecycle()
    {
        base.thisControl.Recycle(this);
    }

    private void Update()
    {
        if (null != this.treasureBox_Exit && null != this.spr_Exit)
        {
            // Copying the colour lets the highlight follow the button's hover and pressed tints.
            this.spr_Exit.color = this.treasureBox_Exit.color;
        }
    }
}
