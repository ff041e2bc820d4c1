// Stand-in for the phone's native layer (store billing, ads, server time, notifications, rating,
// more games). Billing answers unpaid: a purchase never calls back success. A rewarded video is
// ready and calls back as watched to the end. Interstitials, feature views and more games show nothing.
using UnityEngine;

public class Platform
{
    private static Platform instance;

    public static Platform Instance
    {
        get
        {
            if (instance == null) instance = new Platform();
            return instance;
        }
    }

    /// <summary>
    /// Store SKUs of the diamond packs, index = pack - 1 (ShopManage.Diamond_Number).
    /// </summary>
    public static string[] coinSkus = { "diamond_pack_1", "diamond_pack_2", "diamond_pack_3", "diamond_pack_4", "diamond_pack_5", "diamond_pack_6" };

    private OnUnityAdsCallBackListener onUnityAdsCallBack;

    // No full-screen exit ad is shown and the store never reports a success, so those listeners
    // are not kept.
    public void RegisterFullScreenExitClosedListener(OnFullSCreenExitClosedListener listener) { }
    public void UnRegisterFullScreenExitClosedListener(OnFullSCreenExitClosedListener listener) { }

    public void RegisterOnUnityAdsCallBackListener(OnUnityAdsCallBackListener listener)
    {
        onUnityAdsCallBack += listener;
    }
    public void UnRegisterOnUnityAdsCallBackListener(OnUnityAdsCallBackListener listener)
    {
        onUnityAdsCallBack -= listener;
    }

    public void RegisterOnPurcasePackageSuccessListener(OnPurcasePackageSuccess listener) { }
    public void UnRegisterOnPurcasePackageSuccessListener(OnPurcasePackageSuccess listener) { }

    public void OnApplicationQuit()
    {
        Application.Quit();
    }

    /// <summary>
    /// Starts a store purchase. The store answers unpaid, so the success listeners are never called.
    /// </summary>
    public static void Billing(string sku)
    {
    }

    /// <summary>
    /// Unix seconds from the server; 0, unknown, so TimeManage keeps the local clock.
    /// </summary>
    public static long GetServerTime()
    {
        return 0;
    }

    public static int GetBonusCount()
    {
        return TimeManage.GetBonusCount();
    }

    public static void HideFakeLoading()
    {
    }

    public static void ShowFeatureView()
    {
    }

    public static void HideFeatureView()
    {
    }

    public static void ShowFullScreenSmall()
    {
    }

    public static void HideFullScreenSmall()
    {
    }

    public static bool IsFullScreenSmallReady()
    {
        return false;
    }

    public static void ShowFullScreenExitSmall()
    {
    }

    public static bool IsNotificationOn()
    {
        return PlayerPrefs.GetInt("NOTIFICATIONSTATE", 1) == 1;
    }

    public static void SetNotificationStatus(bool isOn)
    {
        PlayerPrefs.SetInt("NOTIFICATIONSTATE", isOn ? 1 : 0);
    }

    public static bool IsUnityAdsReady()
    {
        return true;
    }

    /// <summary>
    /// Shows the rewarded video, which is watched to the end at once.
    /// </summary>
    public static void ShowUnityAds()
    {
        if (Instance.onUnityAdsCallBack != null) Instance.onUnityAdsCallBack();
    }

    public static void Rating()
    {
    }

    public static void ShowMoreGames()
    {
    }
}
