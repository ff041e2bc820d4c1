/*
 * Keeps the lifetime driving statistics that achievements are judged on, as static counters
 * mirrored into PlayerPrefs keys. Init loads all of them from storage and must run before any Add
 * or Set call; otherwise a counter starts at zero (the car count at one), and its first write
 * replaces the saved value. Add methods raise a running total, Set methods keep only a new best
 * value, and both save the result to PlayerPrefs at once. After each change the value goes to
 * AchievementManage, but only while that statistic is not yet reported complete.
 */
using UnityEngine;

public static class AchievementStatisicsRecord
{
    /// <summary>
    /// Starts at one rather than zero, and Init passes this value as its default, so a profile with
    /// no saved key counts as owning one car.
    /// </summary>
    private static int possessCarNumber = 1;

    /// <summary>
    /// Each field mirrors the PlayerPrefs key spelled as its name in upper case. stayAirTime,
    /// maxSpeed, achievementGoldNum and closeAssist_120KMP_Time hold best values; the others are
    /// running totals.
    /// </summary>
    private static int stayAirTime;
    private static int maxSpeed;
    private static int hitFireHydrantNum;
    private static int hitTelegraphPoleNum;
    private static int powerUpgradeNum;
    private static int controlUpgradeNum;
    private static int brakeUpgradeNum;
    private static int acquireTreasureBoxNum;
    private static int achievementGoldNum;
    private static int closeAssist_120KMP_Time;
    private static int completeDestrutionNum;
    private static int completeSafeDrivingNum;
    private static int completeTrialNum;
    private static int inTrialUseTrailerNum;
    private static int drivingTime;

    /// <summary>
    /// 初始化统计记录
    /// </summary>
    public static void Init()
    {
        // GetInt returns the given default 0 when a key has never been written, so a fresh profile
        // starts these counters at zero.
        stayAirTime = PlayerPrefs.GetInt("STAYAIRTIME", 0);
        maxSpeed = PlayerPrefs.GetInt("MAXSPEED", 0);
        hitFireHydrantNum = PlayerPrefs.GetInt("HITFIREHYDRANTNUM", 0);
        hitTelegraphPoleNum = PlayerPrefs.GetInt("HITTELEGRAPHPOLENUM", 0);
        powerUpgradeNum = PlayerPrefs.GetInt("POWERUPGRADENUM", 0);
        controlUpgradeNum = PlayerPrefs.GetInt("CONTROLUPGRADENUM", 0);
        brakeUpgradeNum = PlayerPrefs.GetInt("BRAKEUPGRADENUM", 0);
        acquireTreasureBoxNum = PlayerPrefs.GetInt("ACQUIRETREASUREBOXNUM", 0);
        achievementGoldNum = PlayerPrefs.GetInt("ACHIEVEMENTGOLDNUM", 0);
        closeAssist_120KMP_Time = PlayerPrefs.GetInt("CLOSEASSIST_120KMP_TIME", 0);
        completeDestrutionNum = PlayerPrefs.GetInt("COMPLETEDESTRUTIONNUM", 0);
        completeSafeDrivingNum = PlayerPrefs.GetInt("COMPLETESAFEDRIVINGNUM", 0);
        completeTrialNum = PlayerPrefs.GetInt("COMPLETETRIALNUM", 0);
        inTrialUseTrailerNum = PlayerPrefs.GetInt("INTRIALUSETRAILERNUM", 0);

        possessCarNumber = PlayerPrefs.GetInt("POSSESSCARNUMBER", possessCarNumber);
        // Loaded as stored; only GetDrivingTime scales it down when it is read.
        drivingTime = PlayerPrefs.GetInt("DRIVINGTIME", 0);
    }

    /// <summary>
    /// 记录成就
    /// </summary>
    /// <param name="statisticsType">Statistics type.</param>
    /// <param name="currentValue">Current value.</param>
    private static void RecordAchievement(AchievementStatisticsType statisticsType,
                                          float currentValue)
    {
        // Every public Add and Set method reaches AchievementManage only through this call, and
        // only after it has saved the new value.
        AchievementManage.RecordAchievementStatistics(statisticsType, currentValue);
    }

    /// <summary>
    /// 压到消防栓次数
    /// </summary>
    /// <param name="addHitFireHydrantNum">Add hit fire hydrant number.</param>
    public static void AddHitFireHydrantNum(int addHitFireHydrantNum = 1)
    {
        // Zero or negative amounts return here, so the count only grows, and nothing is saved or
        // reported for them.
        if (addHitFireHydrantNum <= 0)
        {
            return;
        }

        hitFireHydrantNum += addHitFireHydrantNum;
        // Saved on every call, before the completion check, so the stored count stays in step with
        // the field whatever the check decides.
        PlayerPrefs.SetInt("HITFIREHYDRANTNUM", hitFireHydrantNum);

        // Once AchievementManage reports this statistic complete, later hits are still counted and
        // saved but are no longer forwarded.
        if (false == AchievementManage.CheckStatisticsCompleteState(
                AchievementStatisticsType.HitFireHydrant))
        {
            RecordAchievement(AchievementStatisticsType.HitFireHydrant, hitFireHydrantNum);
        }
    }

    /// <summary>
    /// 飞行时间
    /// </summary>
    /// <param name="_stayAirTime">Stay air time.</param>
    public static void SetStayAirTime(float _stayAirTime)
    {
        // The int record is compared with the raw float, so any fraction above it passes. With a
        // record of 3, an argument of 3.7 passes, but the cast below truncates it back to 3, and
        // the same value is saved and reported again.
        if (stayAirTime < _stayAirTime)        //超过之前的最高记录。
        {
            stayAirTime = (int)_stayAirTime;         //不断刷新成就记录。
            PlayerPrefs.SetInt("STAYAIRTIME", stayAirTime);

            if (false == AchievementManage.CheckStatisticsCompleteState(
                    AchievementStatisticsType.StayAirTime))
            {
                RecordAchievement(AchievementStatisticsType.StayAirTime, stayAirTime);
            }
        }
    }

    /// <summary>
    /// 最大速度
    /// </summary>
    /// <param name="_maxSpeed">Max speed.</param>
    public static void SetMaxSpeed(float _maxSpeed)
    {
        // Same best-value rule as SetStayAirTime: a speed of 120.9 over a record of 120 is saved
        // and reported as 120 again.
        if (maxSpeed < _maxSpeed)
        {
            maxSpeed = (int)_maxSpeed;
            PlayerPrefs.SetInt("MAXSPEED", maxSpeed);

            if (false == AchievementManage.CheckStatisticsCompleteState(
                    AchievementStatisticsType.MaxSpeed))
            {
                RecordAchievement(AchievementStatisticsType.MaxSpeed, maxSpeed);
            }
        }
    }

    /// <summary>
    /// 压到电线杆次数
    /// </summary>
    /// <param name="addHitTelegraphPoleNum">Add hit telegraph pole number.</param>
    public static void AddHitTelegraphPoleNum(int addHitTelegraphPoleNum = 1)
    {
        if (addHitTelegraphPoleNum <= 0)
        {
            return;
        }

        hitTelegraphPoleNum += addHitTelegraphPoleNum;
        PlayerPrefs.SetInt("HITTELEGRAPHPOLENUM", hitTelegraphPoleNum);

        if (false == AchievementManage.CheckStatisticsCompleteState(
                AchievementStatisticsType.HitTelegraphPole))
        {
            RecordAchievement(AchievementStatisticsType.HitTelegraphPole, hitTelegraphPoleNum);
        }
    }

    /// <summary>
    /// 动力科技次数
    /// </summary>
    /// <param name="addPowerUpgradeNum">Add power upgrade number.</param>
    public static void AddPowerUpgradeNum(int addPowerUpgradeNum = 1)
    {
        // The power, control and brake upgrade counters use the same sequence as the hit counters:
        // guard, add, save, then report if not complete.
        if (addPowerUpgradeNum <= 0)
        {
            return;
        }

        powerUpgradeNum += addPowerUpgradeNum;
        PlayerPrefs.SetInt("POWERUPGRADENUM", powerUpgradeNum);

        if (false == AchievementManage.CheckStatisticsCompleteState(
                AchievementStatisticsType.PowerUpgrade))
        {
            RecordAchievement(AchievementStatisticsType.PowerUpgrade, powerUpgradeNum);
        }
    }

    /// <summary>
    /// 操控科技次数
    /// </summary>
    /// <param name="addControlUpgradeNum">Add control upgrade number.</param>
    public static void AddControlUpgradeNum(int addControlUpgradeNum = 1)
    {
        if (addControlUpgradeNum <= 0)
        {
            return;
        }

        controlUpgradeNum += addControlUpgradeNum;
        PlayerPrefs.SetInt("CONTROLUPGRADENUM", controlUpgradeNum);

        if (false == AchievementManage.CheckStatisticsCompleteState(
                AchievementStatisticsType.ControlUpgrade))
        {
            RecordAchievement(AchievementStatisticsType.ControlUpgrade, controlUpgradeNum);
        }
    }

    /// <summary>
    /// 刹车科技次数
    /// </summary>
    /// <param name="addBrakeUpgradeNum">Add brake upgrade number.</param>
    public static void AddBrakeUpgradeNum(int addBrakeUpgradeNum = 1)
    {
        if (addBrakeUpgradeNum <= 0)
        {
            return;
        }

        brakeUpgradeNum += addBrakeUpgradeNum;
        PlayerPrefs.SetInt("BRAKEUPGRADENUM", brakeUpgradeNum);

        if (false == AchievementManage.CheckStatisticsCompleteState(
                AchievementStatisticsType.BrakeUpgrade))
        {
            RecordAchievement(AchievementStatisticsType.BrakeUpgrade, brakeUpgradeNum);
        }
    }

    /// <summary>
    /// Follows the same guard, save and report sequence as the other Add methods.
    /// AcquireTreasureBox calls it with 1 for each treasure box event it receives from
    /// TreasureBoxManage.
    /// </summary>
    public static void AddAcquireTreasureBoxNum(int addAcquireTreasureBoxNum = 1)
    {
        if (addAcquireTreasureBoxNum <= 0)
        {
            return;
        }

        acquireTreasureBoxNum += addAcquireTreasureBoxNum;
        PlayerPrefs.SetInt("ACQUIRETREASUREBOXNUM", acquireTreasureBoxNum);

        if (false == AchievementManage.CheckStatisticsCompleteState(
                AchievementStatisticsType.AcquireTreasureBox))
        {
            RecordAchievement(AchievementStatisticsType.AcquireTreasureBox, acquireTreasureBoxNum);
        }
    }

    /// <summary>
    /// 成就中得到的金钱数量
    /// </summary>
    /// <param name="_achievementGoldNum">Achievement gold number.</param>
    public static void SetAchievementGoldNum(int _achievementGoldNum = 0)
    {
        // Keeps a maximum, not a sum: the argument replaces the stored amount only when it is
        // larger. Stored 500 with argument 300 leaves 500, and a call with the default 0 changes
        // nothing while the stored value is zero or more.
        if (achievementGoldNum < _achievementGoldNum)
        {
            achievementGoldNum = _achievementGoldNum;
            PlayerPrefs.SetInt("ACHIEVEMENTGOLDNUM", achievementGoldNum);

            if (false == AchievementManage.CheckStatisticsCompleteState(
                    AchievementStatisticsType.GoldNum))
            {
                RecordAchievement(AchievementStatisticsType.GoldNum, achievementGoldNum);
            }
        }
    }

    /// <summary>
    /// 120公里辅助关闭时间
    /// </summary>
    /// <param name="_closeAssist_120KMP_Time">Close assist 120 KMP. time.</param>
    public static void setCloseAssist_120KMP_Time(int _closeAssist_120KMP_Time)
    {
        // Also a best value: a time no longer than the stored one is dropped without saving or
        // reporting.
        if (closeAssist_120KMP_Time < _closeAssist_120KMP_Time)
        {
            closeAssist_120KMP_Time = _closeAssist_120KMP_Time;
            PlayerPrefs.SetInt("CLOSEASSIST_120KMP_TIME", closeAssist_120KMP_Time);

            if (false == AchievementManage.CheckStatisticsCompleteState(
                    AchievementStatisticsType.CloseAssist_120KMP_Time))
            {
                RecordAchievement(AchievementStatisticsType.CloseAssist_120KMP_Time, closeAssist_120KMP_Time);
            }
        }
    }

    /// <summary>
    /// 完成极速破坏（即时模式）次数
    /// </summary>
    public static void AddCompleteDestrutionNum()
    {
        // No amount parameter and no guard: each call adds exactly one, and the completion check
        // gates only the report, never the save.
        ++completeDestrutionNum;
        PlayerPrefs.SetInt("COMPLETEDESTRUTIONNUM", completeDestrutionNum);

        if (false == AchievementManage.CheckStatisticsCompleteState(
                AchievementStatisticsType.CompleteDestrution))
        {
            RecordAchievement(AchievementStatisticsType.CompleteDestrution, completeDestrutionNum);
        }
    }

    /// <summary>
    /// 完成安全行驶任务
    /// </summary>
    public static void AddCompleteSafeDrivingNum()
    {
        // Adds one per call, in the same way as AddCompleteDestrutionNum.
        ++completeSafeDrivingNum;
        PlayerPrefs.SetInt("COMPLETESAFEDRIVINGNUM", completeSafeDrivingNum);

        if (false == AchievementManage.CheckStatisticsCompleteState(
                AchievementStatisticsType.CompleteSafeDriving))
        {
            RecordAchievement(AchievementStatisticsType.CompleteSafeDriving, completeSafeDrivingNum);
        }
    }

    /// <summary>
    /// 完成试车次数（行车模式）
    /// </summary>
    public static void AddCompleteTrialNum()
    {
        ++completeTrialNum;
        PlayerPrefs.SetInt("COMPLETETRIALNUM", completeTrialNum);

        if (false == AchievementManage.CheckStatisticsCompleteState(
                AchievementStatisticsType.CompleteTrial))
        {
            RecordAchievement(AchievementStatisticsType.CompleteTrial, completeTrialNum);
        }
    }

    /// <summary>
    /// 使用拖车帐篷次数
    /// </summary>
    public static void AddInTrialUseTrailerNum(int addInTrialUseTrailerNum = 1)
    {
        if (addInTrialUseTrailerNum <= 0)
        {
            return;
        }

        inTrialUseTrailerNum += addInTrialUseTrailerNum;
        PlayerPrefs.SetInt("INTRIALUSETRAILERNUM", inTrialUseTrailerNum);

        if (false == AchievementManage.CheckStatisticsCompleteState(
                AchievementStatisticsType.InTrialUseTrailer))
        {
            RecordAchievement(AchievementStatisticsType.InTrialUseTrailer, inTrialUseTrailerNum);
        }
    }

    /// <summary>
    /// 持有汽车数量
    /// </summary>
    public static void AddPossessCarNumber(int addPossessCarNumber = 1)
    {
        // Adds to the base of one, so a default call on a fresh profile raises the count from 1 to
        // 2.
        if (addPossessCarNumber <= 0)
        {
            return;
        }

        possessCarNumber += addPossessCarNumber;
        PlayerPrefs.SetInt("POSSESSCARNUMBER", possessCarNumber);

        if (false == AchievementManage.CheckStatisticsCompleteState(
                AchievementStatisticsType.PossessCarNumber))
        {
            RecordAchievement(AchievementStatisticsType.PossessCarNumber, possessCarNumber);
        }
    }

    /// <summary>
    /// 记录游戏总游戏时间
    /// </summary>
    /// <param name="addDrivingTime">Add driving time.</param>
    public static void AddDrivingTime(int addDrivingTime = 0)
    {
        // The default amount is 0, so a call without an argument returns here; callers must pass a
        // positive amount for anything to change.
        if (addDrivingTime <= 0)
        {
            return;
        }

        // Accumulated in whatever unit callers pass; the divisor is applied only when
        // GetDrivingTime reads it back.
        drivingTime += addDrivingTime;
        PlayerPrefs.SetInt("DRIVINGTIME", drivingTime);

        if (false == AchievementManage.CheckStatisticsCompleteState(
                AchievementStatisticsType.DrivingTime))
        {
            RecordAchievement(AchievementStatisticsType.DrivingTime, drivingTime);
        }
    }

    /// <summary>
    /// 获取飞行时间
    /// </summary>
    /// <returns>The stay air time.</returns>
    public static int GetStayAirTime()
    {
        // Getters return the in-memory fields, which match PlayerPrefs only after Init has run.
        return stayAirTime;
    }

    /// <summary>
    /// 获取最大速度
    /// </summary>
    /// <returns>The max speed.</returns>
    public static int GetMaxSpeed()
    {
        return maxSpeed;
    }

    /// <summary>
    /// 获取压到消防栓次数
    /// </summary>
    /// <returns>The hit fire hydrant number.</returns>
    public static int GetHitFireHydrantNum()
    {
        return hitFireHydrantNum;
    }

    /// <summary>
    /// 获取压到电线杆次数
    /// </summary>
    /// <returns>The hit telegraph pole number.</returns>
    public static int GetHitTelegraphPoleNum()
    {
        return hitTelegraphPoleNum;
    }

    /// <summary>
    /// 获取动力科技升级次数
    /// </summary>
    /// <returns>The power upgrade number.</returns>
    public static int GetPowerUpgradeNum()
    {
        return powerUpgradeNum;
    }

    /// <summary>
    /// 获取操控科技升级次数
    /// </summary>
    /// <returns>The control upgrade number.</returns>
    public static int GetControlUpgradeNum()
    {
        return controlUpgradeNum;
    }

    /// <summary>
    /// 获取刹车科技升级次数
    /// </summary>
    /// <returns>The brake upgrade number.</returns>
    public static int GetBrakeUpgradeNum()
    {
        return brakeUpgradeNum;
    }

    /// <summary>
    /// Returns the running total of the amounts added through AddAcquireTreasureBoxNum.
    /// </summary>
    public static int GetAcquireTreasureBoxNum()
    {
        return acquireTreasureBoxNum;
    }

    /// <summary>
    /// 获取成就中获得的金钱数量
    /// </summary>
    /// <returns>The achievement gold number.</returns>
    public static int GetAchievementGoldNum()
    {
        return achievementGoldNum;
    }

    /// <summary>
    /// 获取120公里辅助关闭状态下的时间
    /// </summary>
    /// <returns>The Close assist_120KMP_ time.</returns>
    public static int GetCloseAssist_120KMP_Time()
    {
        return closeAssist_120KMP_Time;
    }

    /// <summary>
    /// 获取极速破坏（即时模式）完成次数
    /// </summary>
    /// <returns>The complete desturction number.</returns>
    public static int GetCompleteDestrutionNum()
    {
        return completeDestrutionNum;
    }

    /// <summary>
    /// 获取完成安全行驶任务次数
    /// </summary>
    /// <returns>The complete safe driving number.</returns>
    public static int GetCompleteSafeDrivingNum()
    {
        return completeSafeDrivingNum;
    }

    /// <summary>
    /// 获取完成试车次数(行车模式)
    /// </summary>
    /// <returns>The complete trial number.</returns>
    public static int GetCompleteTrialNum()
    {
        return completeTrialNum;
    }

    /// <summary>
    /// 获取使用帐篷拖车次数(行车模式)
    /// </summary>
    /// <returns>The in trial use trailer number.</returns>
    public static int GetInTrialUseTrailerNum()
    {
        return inTrialUseTrailerNum;
    }

    /// <summary>
    /// 获取拥有汽车数量
    /// </summary>
    /// <returns>The possess car number.</returns>
    public static int GetPossessCarNumber()
    {
        // Includes the base of one, so it is not below 1 unless storage held a lower value.
        return possessCarNumber;
    }

    /// <summary>
    /// 获取游戏总游戏时间
    /// </summary>
    /// <returns>The driving time.</returns>
    public static int GetDrivingTime()
    {
        // Unlike the other getters, this scales the value. Integer division by 3600 truncates, so
        // a stored total of 7199 returns 1 and anything under 3600 returns 0.
        return (int)(drivingTime / 3600);
    }
}
