/*
 * Forwards a click to ShopManage.PurchaseMoney with this button's money type and index.
 */
using UnityEngine;

/// <summary>
/// 商店中的一个商品按钮：金币（用钻石购买）或钻石（内购），序号从1开始
/// </summary>
public class UIShopItem : MonoBehaviour
{
    public MoneyType moneyType = MoneyType.Gold;
    public int moneyIndex = 1;

    void OnClick()
    {
        ShopManage.PurchaseMoney(moneyType, moneyIndex);
    }
}
