using UnityEngine;

/// <summary>
/// Starts at 1, so a default of 0 matches no gift kind.
/// </summary>
public enum GiftType
{
    Money = 1,     //金币钻石金币券
    CarPoint = 2,   //车辆点数
    TechnologyPoint = 3,    //科技点

}
