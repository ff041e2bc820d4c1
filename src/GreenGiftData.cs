using UnityEngine;

public static class GreenGiftData
{
    //Gift Contain
    public static int GiftCounts = 5;
    //The count of common money in green gift.
    public static int[] MoneyCount = { 1, 2 };
    //The count of car point in green gift.
    public static float CarPointCount = 0.5f;
    //The count of technology point in green gift.
    public static float TechnologyPointCount = 0.5f;
    //The probability of special Second five money...
    public static MoneyType[] m_MoneyType = { MoneyType.Gold, MoneyType.Gold, MoneyType.Gold, MoneyType.Gold, MoneyType.Diamond };
    /// <summary>
    /// m_MoneyType, m_MoneyNum and m_MoneyProbability are parallel by index. For example, index 4
    /// gives 60 Diamond with odds 0.1.
    /// </summary>
    public static int[] m_MoneyNum = { 300, 400, 500, 600, 60 };
    /// <summary>
    /// These odds sum to 1.0 (0.25*3 + 0.15 + 0.1).
    /// </summary>
    public static float[] m_MoneyProbability = { 0.25f, 0.25f, 0.25f, 0.15f, 0.1f };
    /// <summary>
    /// There is one entry per car, eight in total, matching GameData.MAX_CAR_COUNT. They sum to 1.0
    /// (0.15*2 + 0.125*4 + 0.1*2).
    /// </summary>
    public static float[] m_CarsProbability = { 0.15f, 0.15f, 0.125f, 0.125f, 0.125f, 0.125f, 0.1f, 0.1f };
    public static float[] m_TechnologyPointProbability = { 0.33333f, 0.33333f, 0.33334f };
}
