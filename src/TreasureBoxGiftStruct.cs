using UnityEngine;

/// <summary>
/// 宝箱开出的一件礼物 (one gift rolled from an opened treasure box)
/// </summary>
public class TreasureBoxGiftStruct
{
    public GiftType giftType = GiftType.Money;

    public MoneyType moneyType = MoneyType.Gold;
    public int moneyNum;

    public int carType;     //carID 1..8
    public int carPointNum;

    public TechnologyPointType technologyPointType = TechnologyPointType.Power;
    public int technologyPointNum;
}
