using UnityEngine;

/// <summary>
/// 每日登录奖励
/// One day of the daily login bonus, a row of WelveVo.Table_DailyBonus: the same
/// fields as a lucky-wheel prize.
/// </summary>
public class DailyBonusStruct : WelveVo.DailyGiftStruct
{
}
