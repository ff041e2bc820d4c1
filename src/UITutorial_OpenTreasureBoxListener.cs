using System;
using UnityEngine;

public class UITutorial_OpenTreasureBoxListener : UITutorial
{
    private void Start()
    {
        UITreasureBoxOpen.RegisterOnFinishPopListener(new Action(this.FinishOpenTreasureBox));
    }

    private void FinishOpenTreasureBox()
    {
        UITreasureBoxOpen.UnRegisterOnFinishPopListener(new Action(this.FinishOpenTreasureBox));
        base.thisControl.Recycle(this);
    }
}
