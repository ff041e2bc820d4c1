/*
 * Lets the white flash effect show once, then deactivates its own object in HelpShowBack; the
 * other hooks do nothing.
 */
using UnityEngine;

public class UIEffectWhite : UISpecialEffectUser
{
    public override void HelpShowFront()
    {
    }

    public override void HelpShowBack()
    {
        NGUITools.SetActive(this.gameObject, false);
    }

    public override void HelpHideFront()
    {
    }

    public override void HelpHideBack()
    {
    }

}
