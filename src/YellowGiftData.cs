/*
 * Static tuning values for gift rewards.
 */
using UnityEngine;


public static class YellowGiftData
{
    public static int GiftCounts = 9;
    public static int[] MoneyCount = { 2, 3 };


    public static float CarPointCount = 0.7f;
    public static float TechnologyPointCount = 0.3f;


    /// <summary>
    /// m_MoneyType, m_MoneyNum and m_MoneyProbability are index-aligned. Entry 0 is Gold 1000 at
    /// 0.25 and entry 4 is Diamond 50 at 0.1. The five weights sum to 1.
    /// </summary>
    public static MoneyType[] m_MoneyType 
        = { MoneyType.Gold, MoneyType.Gold, MoneyType.Gold, MoneyType.Gold, MoneyType.Diamond };
    public static int[] m_MoneyNum = { 1000, 1200, 1400, 1600, 50 };
    public static float[] m_MoneyProbability = { 0.25f, 0.25f, 0.25f, 0.15f, 0.1f };


    public static float[] m_CarsProbability = { 0.1f, 0.1f, 0.125f, 0.15f, 0.15f, 0.15f, 0.125f, 0.1f };

    public static float[] m_TechnologyPointProbability = { 0.33333f, 0.33333f, 0.33334f };
}
