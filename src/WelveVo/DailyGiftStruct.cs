/*
 * Holds one prize: a gift kind plus a kind and an amount each for money, car points and technology
 * points, filled column by column by DataManager.LoadGifts.
 */
using UnityEngine;

namespace WelveVo
{
    /// <summary>
    /// 每日奖励(幸运大转盘)的一个奖品, Table_DailyGift 的一行
    /// </summary>
    public class DailyGiftStruct
    {
        public GiftType giftType = GiftType.Money;

        public MoneyType moneyType = MoneyType.Gold;
        public int moneyNum;

        public int carPointType;    //carID 1..8
        public int carPointNum;

        public TechnologyPointType technologyPointType = TechnologyPointType.Power;
        public int technologyPointNum;
    }
}
