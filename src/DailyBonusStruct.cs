using UnityEngine;

/// <summary>
/// 每日登录奖励 (one day of the daily login bonus, a row of WelveVo.Table_DailyBonus)
/// </summary>
public class DailyBonusStruct
{
    public GiftType giftType = GiftType.Money;

    public MoneyType moneyType = MoneyType.Gold;
    public int moneyNum;

    public int carPointType;    //carID 1..8
    public int carPointNum;

    public TechnologyPointType technologyPointType = TechnologyPointType.Power;
    public int technologyPointNum;
}
