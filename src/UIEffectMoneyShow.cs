/*
 * Keeps the money-show effect visible only through its show sequence, deactivating itself in
 * HelpShowBack.
 */
using UnityEngine;

public class UIEffectMoneyShow : UISpecialEffectUser
{
    public override void HelpShowBack()
    {
        SpecialEffectControl.SetActive(this.gameObject, false);
    }
}
