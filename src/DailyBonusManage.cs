using UnityEngine;

/// <summary>
/// 每日登录奖励
/// On the first start of a new day (TimeManage.GetBonusCount() &gt; 0) the bonus of
/// the next login day of WelveVo.Table_DailyBonus is granted. Days in a row go on through the table
/// and start again after it ends; a missed day starts again at day 1.
/// </summary>
public static class DailyBonusManage
{
    private static int dailyBonusDay = 0;        //连续登录的第几天(1-based), 0 表示还没有领取过
    private static int remindRewardState = 0;    //今天是否已自动弹出奖励界面

    //初始化 (由 GameData.Init 调用)
    public static void Init()
    {
        dailyBonusDay = PlayerPrefs.GetInt("DAILYBONUSDAY", 0);
        remindRewardState = PlayerPrefs.GetInt("REMINDREWARDSTATE", 0);

        int bonusCount = TimeManage.GetBonusCount();
        if (bonusCount > 0)
        {
            //新的一天
            int count = WelveVo.Table_DailyBonus.QueryRowAll().Count;
            dailyBonusDay = (bonusCount == 1 && dailyBonusDay < count) ? dailyBonusDay + 1 : 1;
            PlayerPrefs.SetInt("DAILYBONUSDAY", dailyBonusDay);
            PlayerPrefs.SetInt("REMINDREWARDSTATE", remindRewardState = 0);

            DailyBonusStruct dailyBonus = WelveVo.Table_DailyBonus.QueryRow(dailyBonusDay);
            if (null != dailyBonus)
            {
                PlayerPossessData.AddGift(dailyBonus);
            }
        }
    }

    //今天是否已自动弹出奖励界面
    public static bool GetRemindRewardState()
    {
        return remindRewardState == 1;
    }

    //记录今天已自动弹出奖励界面, 并显示今天发放的奖励
    public static void RecordRemindRewardState()
    {
        PlayerPrefs.SetInt("REMINDREWARDSTATE", remindRewardState = 1);
        DailyBonusStruct dailyBonus = WelveVo.Table_DailyBonus.QueryRow(dailyBonusDay);
        if (null != dailyBonus && null != Singleton<UIEffect>.Instance)
        {
            Singleton<UIEffect>.Instance.uiEffectGetShow.SetInfoOfDailyBonus(dailyBonus);
            Singleton<UIEffect>.Instance.createEffectGetShow();
        }
    }
}
