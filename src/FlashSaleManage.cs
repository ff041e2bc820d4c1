using UnityEngine;

/// <summary>
/// 限时特惠(LTO)
/// Three offers sold in turn through the store (Platform.Billing). Only the store's
/// success callback grants an offer and moves on to the next one; after the third the sale is over.
/// </summary>
public static class FlashSaleManage
{
    private static System.Action OnRefreshFlashSale;

    //三个特惠的商品ID及内容, 下标 = 特惠 - 1
    public static string[] flashSaleSkus = { "flash_sale_1", "flash_sale_2", "flash_sale_3" };
    public static int[] FlashSale_Diamond = { 100, 300, 600 };
    public static int[] FlashSale_Gold = { 20000, 60000, 150000 };

    public static int FlashSaleCount = 3;

    private static long DayToSeconds = 24 * 3600;

    private static int currentFlashSaleIndex = 1;    //当前特惠(1-based), 大于 FlashSaleCount 表示已结束

    //初始化 (由 GameData.Init 调用)
    public static void Init()
    {
        currentFlashSaleIndex = PlayerPrefs.GetInt("CURRENTFLASHSALEINDEX", 1);
        Platform.Instance.RegisterOnPurcasePackageSuccessListener(OnPurchaseFlashSaleSuccessListener);
    }

    //当前特惠 1~3
    public static int GetCurrentFlashSaleIndex()
    {
        return currentFlashSaleIndex;
    }

    //特惠是否已结束
    public static bool ISFinishFlashSale()
    {
        return currentFlashSaleIndex > FlashSaleCount;
    }

    //购买特惠
    public static void PurchaseFlashSale(int index)
    {
        Platform.Billing(flashSaleSkus[index - 1]);
    }

    //商店购买成功的回调
    public static void OnPurchaseFlashSaleSuccessListener(string skuId)
    {
        for (int i = 0; i < flashSaleSkus.Length; i++)
        {
            if (skuId.Equals(flashSaleSkus[i]))
            {
                PlayerPossessData.AddMoneyNum(MoneyType.Diamond, FlashSale_Diamond[i]);
                PlayerPossessData.AddMoneyNum(MoneyType.Gold, FlashSale_Gold[i]);
                PlayerPrefs.SetInt("CURRENTFLASHSALEINDEX", currentFlashSaleIndex = i + 2);
                if (null != OnRefreshFlashSale)
                    OnRefreshFlashSale();
                break;
            }
        }
    }

    //今天是否第一次打开商店
    public static bool IsNewDayFristOpenShop()
    {
        return long.Parse(PlayerPrefs.GetString("OPENSHOPDAY", "0")) != TimeManage.GetServerTime() / DayToSeconds;
    }

    //记录今天已打开过商店
    public static void RecordNewDayFristOpenShop()
    {
        PlayerPrefs.SetString("OPENSHOPDAY", (TimeManage.GetServerTime() / DayToSeconds).ToString());
    }

    //记录返回车库的时间
    public static void RecordBackGarageTime()
    {
        PlayerPrefs.SetString("BACKGARAGETIME", TimeManage.GetServerTime().ToString());
    }

    public static void RegisterOnRefreshFlashSaleListener(System.Action listener)
    {
        OnRefreshFlashSale += listener;
    }

    public static void UnRegisterOnRefreshFlashSaleListener(System.Action listener)
    {
        OnRefreshFlashSale -= listener;
    }
}
