using UnityEngine;

/// <summary>
/// Normal is 0, and the other members share numbers with SmallGameType.
/// </summary>
public enum GameLevelType
{
    Normal = 0,     //三大模式主线
    None = 0, NULL = 0, AmusementPark = 0, GameMode = 0,   // names the callers give free drive (Normal)
    Destruction = 1,  //解题:捣毁场景 
    Trial = 2,    //试炼             （1有教学关）
    SafeDriving = 3,  //安保押运

}
