/*
 * Rolls the rewards for one opened box into a shared list, then grants each through
 * PlayerPossessData.AddGift. OpenTreasureBox clears the list and picks Green's table or, for any
 * other grade, Yellow's. RollGifts then splits the gift count into money, car-point and
 * technology-point gifts and chooses each variant with RandomIndex. GetListTreasureBoxGifts
 * returns that same list, so it holds the latest box until the next open clears it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 开宝箱
/// Rolls the gifts of an opened box from GreenGiftData (Green) and YellowGiftData (Yellow,
/// and Red, which has no table of its own, so it uses the best one there is), and grants them.
/// </summary>
public static class TreasureBoxOpenManage
{
    //每张点数卡的点数, 按宝箱等级(Green, Yellow, Red)
    public static int[] CarPointNum = { 1, 2, 3 };
    public static int[] TechnologyPointNum = { 1, 2, 3 };

    private static List<TreasureBoxGiftStruct> list_TreasureBoxGifts = new List<TreasureBoxGiftStruct>();

    //刚打开的宝箱中的奖励
    public static List<TreasureBoxGiftStruct> GetListTreasureBoxGifts()
    {
        return list_TreasureBoxGifts;
    }

    //付费宝箱价格(钻石): 与用钻石加速一个红色宝箱的价格相同
    public static int GetTreasureBoxPayPrice()
    {
        // RedTreasureBoxTime is divided by 3600 and truncated, then multiplied by the hourly
        // price: 10800 gives 3 × timePriceOfHour, while 9000 gives 2 because the fraction is
        // dropped.
        return (int)(TreasureBoxManage.RedTreasureBoxTime / 3600) * UITreasureBoxFree.timePriceOfHour;
    }

    //打开宝箱: 生成奖励并发放
    public static void OpenTreasureBox(TreasureBoxGrade grade)
    {
        list_TreasureBoxGifts.Clear();
        // The grade value minus one is clamped into 0..2 so it always indexes the three-entry
        // point tables; a grade value of 3 gives index 2.
        int pointIndex = Mathf.Clamp((int)grade - 1, 0, 2);
        if (TreasureBoxGrade.Green == grade)
        {
            RollGifts(GreenGiftData.GiftCounts, GreenGiftData.MoneyCount, GreenGiftData.CarPointCount,
                GreenGiftData.m_MoneyType, GreenGiftData.m_MoneyNum, GreenGiftData.m_MoneyProbability,
                GreenGiftData.m_CarsProbability, GreenGiftData.m_TechnologyPointProbability, pointIndex);
        }
        else
        {
            RollGifts(YellowGiftData.GiftCounts, YellowGiftData.MoneyCount, YellowGiftData.CarPointCount,
                YellowGiftData.m_MoneyType, YellowGiftData.m_MoneyNum, YellowGiftData.m_MoneyProbability,
                YellowGiftData.m_CarsProbability, YellowGiftData.m_TechnologyPointProbability, pointIndex);
        }

        //发放奖励
        for (int i = 0; i < list_TreasureBoxGifts.Count; i++)
        {
            PlayerPossessData.AddGift(list_TreasureBoxGifts[i]);
        }
    }

    //金钱卡 MoneyCount[0]~MoneyCount[1] 张, 其余按 carPointCount 的比例分为车辆点数卡和科技点卡
    static void RollGifts(int giftCounts, int[] moneyCount, float carPointCount, MoneyType[] moneyType, int[] moneyNum,
        float[] moneyProbability, float[] carsProbability, float[] technologyPointProbability, int pointIndex)
    {
        // Random.Range on ints excludes the upper bound, hence the + 1: with moneyCount {2, 4} the
        // box gets 2, 3 or 4 money gifts.
        int moneyGifts = Random.Range(moneyCount[0], moneyCount[1] + 1);
        // carPointCount is the car-point share of what is left after money: 8 gifts with 3 money
        // and a share of 0.6 gives round(3.0) = 3 car-point gifts and 2 technology-point gifts.
        int carPointGifts = Mathf.RoundToInt((giftCounts - moneyGifts) * carPointCount);
        int technologyPointGifts = giftCounts - moneyGifts - carPointGifts;

        for (int i = 0; i < moneyGifts; i++)
        {
            int index = RandomIndex(moneyProbability);
            TreasureBoxGiftStruct gift = new TreasureBoxGiftStruct();
            gift.giftType = GiftType.Money;
            gift.moneyType = moneyType[index];
            gift.moneyNum = moneyNum[index];
            list_TreasureBoxGifts.Add(gift);
        }

        for (int i = 0; i < carPointGifts; i++)
        {
            TreasureBoxGiftStruct gift = new TreasureBoxGiftStruct();
            gift.giftType = GiftType.CarPoint;
            // Car types are 1-based, so probability entry 0 means car 1.
            gift.carType = RandomIndex(carsProbability) + 1;
            gift.carPointNum = CarPointNum[pointIndex];
            list_TreasureBoxGifts.Add(gift);
        }

        for (int i = 0; i < technologyPointGifts; i++)
        {
            TreasureBoxGiftStruct gift = new TreasureBoxGiftStruct();
            gift.giftType = GiftType.TechnologyPoint;
            gift.technologyPointType = (TechnologyPointType)(RandomIndex(technologyPointProbability) + 1);
            gift.technologyPointNum = TechnologyPointNum[pointIndex];
            list_TreasureBoxGifts.Add(gift);
        }
    }

    //按概率选取下标
    static int RandomIndex(float[] probability)
    {
        // Walks the running sum: with {0.5, 0.3, 0.2}, a value of 0.6 passes 0.5 and stops at 0.8,
        // returning 1.
        float value = Random.value;
        float sum = 0;
        for (int i = 0; i < probability.Length; i++)
        {
            sum += probability[i];
            if (value < sum)
            {
                return i;
            }
        }
        // Reached when the value is not below the total, as when it equals 1 or the probabilities
        // sum below 1; the last index takes it.
        return probability.Length - 1;
    }
}
