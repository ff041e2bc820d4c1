/// <summary>
/// 成就结构体
/// </summary>
public class AchievementStruct
{
    public int achievementID;

    public AchievementDetectType detectType;
    public AchievementStatisticsType statisticsType;

    /// <summary>
    /// Threshold for the tracked statistic; a float, like the currentValue that statistics are
    /// reported with.
    /// </summary>
    public float targetValue;
    public string achievementName = string.Empty;
    public string describeInfo = string.Empty;
    public AchievementType achievementType = AchievementType.Detect;

    /// <summary>
    /// giftType defaults to CarPoint and technologyPointType to Power when they are not assigned.
    /// </summary>
    public GiftType giftType = GiftType.CarPoint;
    public MoneyType moneyType;
    public int moneyNum;

    public int carType;
    public int carTypePoints;

    public TechnologyPointType technologyPointType = TechnologyPointType.Power;
    public int technologyPoints;
}
