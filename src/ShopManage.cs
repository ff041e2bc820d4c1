/*
 * Static shop logic for the two currencies. Gold packs are bought immediately with diamonds from
 * the local balances. Diamond packs go through Platform.Billing, and their credit arrives later
 * when OnPurchaseDiamondSuccessListener receives the matching SKU. Both paths notify
 * OnMoneyPurchaseListener with the currency, the amount and the 1-based pack index. The price,
 * amount and bonus tables are index-aligned, one entry per pack.
 */
using UnityEngine;

public static class ShopManage
{
    public delegate void MoneyPurchaseDelegate(MoneyType moneyType, int moneyNum, int moneyIndex);
    public static MoneyPurchaseDelegate OnMoneyPurchaseListener;
    /// <summary>
    /// Index 0 in each table is pack 1.
    /// </summary>
    public static float[] Diamond_Price = { 1.99f, 4.99f, 9.99f, 19.99f, 49.99f, 99.99f };
    public static int[] Diamond_Number = { 30, 90, 200, 900, 2500, 6000 };
    public static int[] Diamond_More = { 0, 20, 33, 200 , 230 , 300 };

    public static int[] Gold_Price =   { 50, 100, 250, 500, 1000, 2000 };
    public static int[] Gold_Number = { 15000, 31000, 80000, 180000, 380000, 800000 };
    public static int[] Gold_More = { 0, 0, 0, 20 ,25 , 30 };

    public static bool PurchaseMoney(MoneyType moneyType, int moneyIndex)
    {
        bool bRet = false;
        if (moneyType == MoneyType.Gold)
        {
            // Pack indices are 1-based. Clamping to 1-6 keeps the lookup inside the six-entry
            // tables, so an index of 0 becomes pack 1.
            moneyIndex = Mathf.Clamp(moneyIndex, 1, 6);
            // Example: pack 2 costs 100 diamonds and gives 31000 gold. If the diamond balance is
            // below the price, nothing changes and the method returns false.
            if (Gold_Price[moneyIndex - 1] <= PlayerPossessData.GetMoneyNum(MoneyType.Diamond))
            {
                PlayerPossessData.ReduceMoneyNum(MoneyType.Diamond, Gold_Price[moneyIndex - 1]);
                PlayerPossessData.AddMoneyNum(MoneyType.Gold, Gold_Number[moneyIndex - 1]);
                if (OnMoneyPurchaseListener != null)
                {
                    OnMoneyPurchaseListener.Invoke(MoneyType.Gold, Gold_Number[moneyIndex - 1], moneyIndex); 
                }                   
                bRet = true;
            }
            else
            {
                bRet = false;
            }
        }
        else
        {
            // A diamond request returns false here; success is reported later through
            // OnPurchaseDiamondSuccessListener. moneyIndex is used here as a 1-based SKU position,
            // so it must lie between 1 and coinSkus.Length.
            Platform.Billing(Platform.coinSkus[moneyIndex - 1]);
        }

        return bRet;
    }

    public static void OnPurchaseDiamondSuccessListener(string skuId)
    {
        // The loop is bounded by both lengths, so SKU i maps to Diamond_Number[i]. An unknown SKU
        // credits nothing and raises no event.
        for (int i = 0; i < Platform.coinSkus.Length && i < Diamond_Number.Length; i++)
        {
            if (skuId.Equals(Platform.coinSkus[i]))
            {
                PlayerPossessData.AddMoneyNum(MoneyType.Diamond,Diamond_Number[i]);
                if (OnMoneyPurchaseListener != null)
                {
                    OnMoneyPurchaseListener.Invoke(MoneyType.Diamond, Diamond_Number[i], (i + 1));
                }
                break;
            }
        }
    }

    public static void RegisterOnMoneyPurchaseListener(MoneyPurchaseDelegate listener)
    {
        OnMoneyPurchaseListener += listener;
    }
    public static void UnRegisterOnMoneyPurchaseListener(MoneyPurchaseDelegate listener)
    {
        OnMoneyPurchaseListener -= listener;
    }
}
