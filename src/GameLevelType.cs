using UnityEngine;

/// <summary>
/// Normal is 0, and the other members share numbers with SmallGameType.
/// </summary>
public enum GameLevelType
{
    Normal = 0,     //三大模式主线
    None = 0,       //同 Normal (自由驾驶)
    NULL = 0,       //同 Normal (自由驾驶)
    AmusementPark = 0,  //同 Normal (自由驾驶)
    GameMode = 0,   //同 Normal (自由驾驶)
    Destruction = 1,  //解题:捣毁场景 
    Trial = 2,    //试炼             （1有教学关）
    SafeDriving = 3,  //安保押运

}
