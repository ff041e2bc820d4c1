/*
 * Completion rules for statistic achievements, each taking the target and the recorded value as
 * floats. Every rule except driving time completes once the record reaches the target, so a value
 * equal to the target counts. The driving-time rule first turns the seconds record into whole
 * hours, dropping the remainder.
 */
using UnityEngine;

/// <summary>
/// 统计类成就的完成条件 (AchievementManage.BoolDelegate)
/// Each rule says whether the recorded value has reached the achievement's target.
/// </summary>
public static class StatisticsType
{
    //累计滞空时
    public static bool StayAirTime_CheckCompleteState(float targetValue, float currentValue)
    {
        // Example: a target of 10 with a record of 10 completes; a record of 9.99 does not.
        return currentValue >= targetValue;
    }

    //最高速度
    public static bool MaxSpeed_CheckCompleteState(float targetValue, float currentValue)
    {
        return currentValue >= targetValue;
    }

    //车与消防栓碰撞累计次数
    public static bool HitFireHydrant_CheckCompleteState(float targetValue, float currentValue)
    {
        return currentValue >= targetValue;
    }

    //车与电线杆碰撞累计次数
    public static bool HitTelegraphPole_CheckCompleteState(float targetValue, float currentValue)
    {
        return currentValue >= targetValue;
    }

    //动力升级总次数
    public static bool PowerUpgrade_CheckCompleteState(float targetValue, float currentValue)
    {
        return currentValue >= targetValue;
    }

    //操控升级总次数
    public static bool ControlUpgrade_CheckCompleteState(float targetValue, float currentValue)
    {
        return currentValue >= targetValue;
    }

    //淬火升级总次数
    public static bool BrakeUpgrade_CheckCompleteState(float targetValue, float currentValue)
    {
        return currentValue >= targetValue;
    }

    //夺宝抽取总次数
    public static bool AcquireTreasureBox_CheckCompleteState(float targetValue, float currentValue)
    {
        return currentValue >= targetValue;
    }

    //累计获得游戏币数量
    public static bool GoldNum_CheckCompleteState(float targetValue, float currentValue)
    {
        return currentValue >= targetValue;
    }

    //120KMP以上关闭辅助驾驶的持续时间
    public static bool CloseAssist_120KMP_Time_CheckCompleteState(float targetValue, float currentValue)
    {
        return currentValue >= targetValue;
    }

    //完成捣毁小游戏总次数
    public static bool CompleteDestrution_CheckCompleteState(float targetValue, float currentValue)
    {
        return currentValue >= targetValue;
    }

    //完成安全驾驶小游戏总次数
    public static bool CompleteSafeDriving_CheckCompleteState(float targetValue, float currentValue)
    {
        return currentValue >= targetValue;
    }

    //完成试炼小游戏总次数
    public static bool CompleteTrial_CheckCompleteState(float targetValue, float currentValue)
    {
        return currentValue >= targetValue;
    }

    //试炼关卡中使用拖车总次数
    public static bool InTrialUseTrailer_CheckCompleteState(float targetValue, float currentValue)
    {
        return currentValue >= targetValue;
    }

    //累计拥有车辆数
    public static bool PossessCarNumber_CheckCompleteState(float targetValue, float currentValue)
    {
        return currentValue >= targetValue;
    }

    /// <summary>
    /// 累计驾驶时间
    /// The record is passed in seconds, the target is in whole hours, the unit that
    /// AchievementStatisicsRecord.GetDrivingTime shows.
    /// </summary>
    public static bool DrivingTime_CheckCompleteState(float targetValue, float currentValue)
    {
        // The int cast truncates. 7199 seconds give 1 hour, so a target of 2 needs 7200 seconds;
        // the comparison itself runs in float.
        return (int)(currentValue / 3600) >= targetValue;
    }
}
