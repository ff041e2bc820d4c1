/*
 * Shows one prize from an opened box as an icon and an "X n" count, chosen by gift type. It uses
 * the same sprite name tables as the daily gift wheel.
 */
using UnityEngine;

/// <summary>
/// 开宝箱得到的一件礼物: 图标和数量.
/// </summary>
public class TreasureBoxGiftSingle : MonoBehaviour
{
    public UISprite sprGift;
    public UILabel labGiftNum;

    public void SetInfo(TreasureBoxGiftStruct treasureBoxGift)
    {
        // Starts empty, so a gift type outside the three cases clears both label and icon instead
        // of keeping the last prize.
        string labInfo = string.Empty;
        string sprInfo = string.Empty;

        switch (treasureBoxGift.giftType)
        {
            case GiftType.Money:
                labInfo = "X " + treasureBoxGift.moneyNum;
                sprInfo = UIDailyGift.MoneySpriteNames[(int)treasureBoxGift.moneyType - 1];
                break;
            case GiftType.CarPoint:
                labInfo = "X " + treasureBoxGift.carPointNum;
                // carType returns carPointType, a 1-based carID, hence the minus one.
                sprInfo = UIDailyGift.CarPointSpriteNames[treasureBoxGift.carType - 1];
                break;
            case GiftType.TechnologyPoint:
                labInfo = "X " + treasureBoxGift.technologyPointNum;
                sprInfo = UIDailyGift.TechnologyPointSpriteNames[(int)treasureBoxGift.technologyPointType - 1];
                break;
        }

        labGiftNum.text = labInfo;
        sprGift.spriteName = sprInfo;
    }
}
