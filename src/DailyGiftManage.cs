using UnityEngine;

/// <summary>
/// 每日奖励(幸运大转盘)
/// Each day the player gets WaitOpenGiftTime.Length spins; spin n becomes ready
/// after WaitOpenGiftTime[n] seconds of unpaused play (counted by UIPlayDailyGift). The wheel options
/// are the rows of WelveVo.Table_DailyGift.
/// </summary>
public static class DailyGiftManage
{
    //第 n 次奖励前的等待时间(秒)
    public static float[] WaitOpenGiftTime = { 60, 120, 300, 600, 900 };

    private static long DayToSeconds = 24 * 3600;

    private static long dailyGiftDay = 0;         //记录的日期(天)
    private static int openDailyGiftTimes = 0;    //今天已领取的次数
    private static int dailyGiftEnableState = 0;  //1 可以转动转盘

    //初始化 (由 GameData.Init 调用)
    public static void Init()
    {
        dailyGiftDay = long.Parse(PlayerPrefs.GetString("DAILYGIFTDAY", "0"));
        openDailyGiftTimes = PlayerPrefs.GetInt("OPENDAILYGIFTTIMES", 0);
        dailyGiftEnableState = PlayerPrefs.GetInt("DAILYGIFTENABLESTATE", 0);
        CheckNewDay();
    }

    //新的一天重新开始计数
    static void CheckNewDay()
    {
        long today = TimeManage.GetServerTime() / DayToSeconds;
        if (today != dailyGiftDay)
        {
            dailyGiftDay = today;
            PlayerPrefs.SetString("DAILYGIFTDAY", dailyGiftDay.ToString());
            PlayerPrefs.SetInt("OPENDAILYGIFTTIMES", openDailyGiftTimes = 0);
            PlayerPrefs.SetInt("DAILYGIFTENABLESTATE", dailyGiftEnableState = 0);
        }
    }

    //下一次奖励的等待时间(秒)
    public static float GetCurrentWaitOpenGiftTime()
    {
        CheckNewDay();
        return WaitOpenGiftTime[Mathf.Clamp(openDailyGiftTimes, 0, WaitOpenGiftTime.Length - 1)];
    }

    //今天的奖励是否已全部领取
    public static bool IsOpenAllDailyGift()
    {
        CheckNewDay();
        return openDailyGiftTimes >= WaitOpenGiftTime.Length;
    }

    public static bool GetDailyGiftEnableState()
    {
        return dailyGiftEnableState == 1;
    }

    public static void EnableDailyGiftState()
    {
        if (dailyGiftEnableState != 1)
        {
            PlayerPrefs.SetInt("DAILYGIFTENABLESTATE", dailyGiftEnableState = 1);
        }
    }

    public static void DisableDailyGiftState()
    {
        PlayerPrefs.SetInt("DAILYGIFTENABLESTATE", dailyGiftEnableState = 0);
    }

    //转动转盘: 抽取本次奖励(转盘选项下标, 0-based)并发放
    public static int GetTheTimeDailyGift()
    {
        int index = Random.Range(0, WelveVo.Table_DailyGift.QueryRowAll().Count);
        WelveVo.DailyGiftStruct dailyGift = MyToDay_DailyGifts(index);
        PlayerPossessData.AddGift(dailyGift);
        PlayerPrefs.SetInt("OPENDAILYGIFTTIMES", ++openDailyGiftTimes);
        return index;
    }

    //今天转盘选项 index (0-based) 的奖品
    public static WelveVo.DailyGiftStruct MyToDay_DailyGifts(int index)
    {
        return WelveVo.Table_DailyGift.QueryRow(index + 1);
    }
}
