using UnityEngine;

/// <summary>
/// Detect members start at 1, so default(AchievementDetectType), which is 0, names no member.
/// </summary>
public enum AchievementDetectType
{
    FirstDrift = 1,         //首次在晶石赛车上使用切换功能
    FristStayAir = 2,       //首次使用晶石赛车进入空中游荡状态
    CompleteTeaching = 3,   //首次完成小游戏练习教学关卡
    FirstEnterSeaport = 4,  //首次进入sd海港场景
    FirstEnterMountain = 5, //首次进入sd山区场景
    FirstCompleteSmallGame = 6, //首次完成任意小游戏(含练习关卡)
    FirstLuckdraw = 7,  //首次进行夺宝抽奖
    FirstInAccident = 8,    //首次使用晶石赛车产生事故
    FirstUnlockCar = 9, //首次解锁任意新车辆
    FirstUpgradeCar = 10,   //首次进行任意车辆的任意能力部件升级
}

/// <summary>
/// Statistics members run 1 to 16 with no gaps, and 0 names none.
/// </summary>
public enum AchievementStatisticsType
{
    StayAirTime = 1,    //累计滞空时
    MaxSpeed = 2,   //最高速度
    HitFireHydrant = 3, //车与消防栓碰撞累计次数
    HitTelegraphPole = 4,   //车与电线杆碰撞累计次数
    PowerUpgrade = 5,   //动力升级总次数
    ControlUpgrade = 6, //操控升级总次数
    BrakeUpgrade = 7,   //淬火升级总次数
    AcquireTreasureBox = 8, //夺宝抽取总次数
    GoldNum = 9,    //累计获得游戏币数量（买占免费）
    CloseAssist_120KMP_Time = 10,   //120KMP以上累计驾驶关闭辅助驾驶的持续时间
    CompleteDestrution = 11,    //完成捣毁小游戏关卡通关总次数
    CompleteSafeDriving = 12,   //完成安全驾驶(安保押运)小游戏关卡总次数
    CompleteTrial = 13, //完成试炼小游戏关卡总次数
    InTrialUseTrailer = 14,  //试炼关卡中晶石赛车直接撞击障碍物总次数
    PossessCarNumber = 15,  //累计拥有车辆数
    DrivingTime = 16,   //累计驾驶时间
}

public enum AchievementType
{
    Detect = 1,
    Statistics = 2,
}

/// <summary>
/// States run 1 to 3, so an unset field of value 0 reads as no state at all.
/// </summary>
public enum AchievementState
{
    Received = 1,       //已领取
    HangInTheAir = 2,   //可领取
    Unreceived = 3,     //未完成
}
