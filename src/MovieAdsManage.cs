using UnityEngine;

/// <summary>
/// 视频广告冷却管理
/// After a rewarded video has been watched, the next one waits MovieIntervalTime
/// seconds of server time.
/// </summary>
public static class MovieAdsManage
{
    public static long MovieIntervalTime = 30 * 60;    //两次视频广告的间隔(秒), 界面只显示 MM : SS

    private static long lastPlayMovieTime = 0;         //上次看完视频广告的服务器时间(秒)

    //初始化 (由 GameData.Init 调用)
    public static void Init()
    {
        lastPlayMovieTime = long.Parse(PlayerPrefs.GetString("LASTPLAYMOVIETIME", "0"));
    }

    //冷却剩余时间(秒)
    public static long GetRemindTime()
    {
        long remindTime = lastPlayMovieTime + MovieIntervalTime - TimeManage.GetServerTime();
        return remindTime > 0 ? remindTime : 0;
    }

    //是否可以播放下一个视频广告
    public static bool IsReadyPlayNextMovie()
    {
        return GetRemindTime() <= 0;
    }

    //成功看完视频广告, 开始冷却
    public static void OnSuccessPlayeMovieAds()
    {
        lastPlayMovieTime = TimeManage.GetServerTime();
        PlayerPrefs.SetString("LASTPLAYMOVIETIME", lastPlayMovieTime.ToString());
    }
}
