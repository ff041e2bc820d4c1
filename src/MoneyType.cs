using UnityEngine;

/// <summary>
/// Only two currencies, so a cast from any other int yields no named member.
/// </summary>
public enum MoneyType
{
    Gold = 1, //游戏币
    Diamond = 2, //钻石

}
