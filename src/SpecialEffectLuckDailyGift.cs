/*
 * One cell of the daily gift wheel, driven through the SpecialEffectLuck overrides. InitInfo fills
 * the icon and count from today's gift at optionIndexID. The other overrides toggle the highlight
 * frame and the tint, and checkedShow passes the chosen index to the parent UIDailyGift. Cells
 * with no gift today stay out of the spin.
 */
using UnityEngine;

/// <summary>
/// 每日奖励转盘上的一格: 显示当天这一格的奖励, 转动时高亮, 停下时打开奖励界面.
/// </summary>
public class SpecialEffectLuckDailyGift : SpecialEffectLuck
{
    public UISprite sprGift;
    public UILabel labGiftNum;
    public GameObject objSelect;                           //高亮框

    private UIDailyGift m_uiDailyGift;

    public override void InitInfo()
    {
        // checkedShow needs this reference, so InitInfo must run before the wheel can stop on this
        // cell.
        m_uiDailyGift = gameObject.GetComponentInParent<UIDailyGift>();

        WelveVo.DailyGiftStruct dailyGift = DailyGiftManage.MyToDay_DailyGifts(optionIndexID);
        // No gift today for this cell, so the icon and label keep what the prefab shows.
        if (null == dailyGift)
            return;
        switch (dailyGift.giftType)
        {
            case GiftType.Money:
                labGiftNum.text = "X " + dailyGift.moneyNum;
                // The sprite name arrays are 0-based while the enums and carID start at 1, hence
                // the minus one.
                sprGift.spriteName = UIDailyGift.MoneySpriteNames[(int)dailyGift.moneyType - 1];
                break;
            case GiftType.CarPoint:
                labGiftNum.text = "X " + dailyGift.carPointNum;
                sprGift.spriteName = UIDailyGift.CarPointSpriteNames[dailyGift.carPointType - 1];
                break;
            case GiftType.TechnologyPoint:
                labGiftNum.text = "X " + dailyGift.technologyPointNum;
                sprGift.spriteName = UIDailyGift.TechnologyPointSpriteNames[(int)dailyGift.technologyPointType - 1];
                break;
        }
    }

    public override void specialShow()
    {
        NGUITools.SetActive(objSelect, true);
    }

    public override void recoveryNormal()
    {
        NGUITools.SetActive(objSelect, false);
        // Undoes the gray tint that unableShow applies.
        sprGift.color = Color.white;
    }

    //转盘停在这一格
    public override void checkedShow()
    {
        NGUITools.SetActive(objSelect, true);
        m_uiDailyGift.checkedShow(optionIndexID);
    }

    public override void unableShow()
    {
        NGUITools.SetActive(objSelect, false);
        sprGift.color = Color.gray;
    }

    //有奖励的格子参加转动
    public override bool isAttendTurn()
    {
        return null != DailyGiftManage.MyToDay_DailyGifts(optionIndexID);
    }
}
