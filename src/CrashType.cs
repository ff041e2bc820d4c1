using UnityEngine;

/// <summary>
/// Numbers match the trailing comments, and zero is not a crash kind.
/// </summary>
public enum CrashType
{
    Common = 1,       //普通碰撞 1
    FireHydrant = 2,  //消防栓 2
    StreetLight = 3,  //路灯 3 


}
