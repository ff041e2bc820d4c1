/*
 * Waits for UITreasureBoxOpen to report that its pop-up has finished. On the first such report it
 * unregisters and hands itself back to thisControl.
 */
using System;
using UnityEngine;

public class UITutorial_OpenTreasureBoxListener : UITutorial
{
    private void Start()
    {
        UITreasureBoxOpen.RegisterOnFinishPopListener(this.FinishOpenTreasureBox);
    }

    private void FinishOpenTreasureBox()
    {
        UITreasureBoxOpen.UnRegisterOnFinishPopListener(this.FinishOpenTreasureBox);
        base.thisControl.Recycle(this);
    }
}
