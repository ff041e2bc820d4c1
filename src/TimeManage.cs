/*
 * Keeps a Unix-seconds clock shifted by a server offset and counts calendar days between logins
 * for a bonus. Init must run first: it sets the epoch base, sets the offset on Android only
 * (reusing the PlayerPrefs copy when the server reports zero), and records the last and current
 * login times.
 */
using System;
using UnityEngine;

public static class TimeManage {

    private static long differenceTime;
    /// <summary>
    /// Ticks are 100 ns, so ten million ticks make one second.
    /// </summary>
    private static long TICKOFSECONDS = 1000 * 10000;
    private static long ORIGIN_TIME_STAMP;

    //记录两个时间用来计算是否需要发奖励
    private static long DayToSeconds = 24 * 3600;
    private static long lastLoginTime;
    private static long nowLoginTime;

    public static void Init() {
        ORIGIN_TIME_STAMP = new DateTime(1970, 1, 1, 0, 0, 0).Ticks / TICKOFSECONDS;
        if (Application.platform == RuntimePlatform.Android) {
            differenceTime = Platform.GetServerTime() - GetTimeSeconds();
            if (Platform.GetServerTime() == 0) {
                differenceTime = long.Parse(PlayerPrefs.GetString("DIFFERENCETIME", "0"));
            } else {
                PlayerPrefs.SetString("DIFFERENCETIME", differenceTime.ToString());
            }
        } else {
            differenceTime = 0;
        }

        if (PlayerPrefs.HasKey("LASTLOGINTIME")) {
            lastLoginTime = long.Parse(PlayerPrefs.GetString("LASTLOGINTIME"));
        } else {
            lastLoginTime = 0;
        }
        nowLoginTime = GetServerTime();
        PlayerPrefs.SetString("LASTLOGINTIME",GetServerTime().ToString());
    }

    public static long GetTimeSeconds() {
        return DateTime.Now.Ticks / TICKOFSECONDS - ORIGIN_TIME_STAMP;
    }

    public static long GetServerTime() {
        return GetTimeSeconds() + differenceTime;
    }

    public static int GetBonusCount() {
        if(lastLoginTime == 0) {
            return -1;
        }
        // Days are floored separately, so a last login at 86399 s and now at 86400 s counts one
        // day; -1 means no earlier login was stored.
        return (int)(nowLoginTime/DayToSeconds - lastLoginTime/DayToSeconds);
    }
}
