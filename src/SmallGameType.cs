using UnityEngine;

/// <summary>
/// Same numbers as the matching GameLevelType members, without Normal at 0.
/// </summary>
public enum SmallGameType
{
    Destruction = 1,  //解题:捣毁场景 
    Trial = 2,    //试炼             （1有教学关）
    SafeDriving = 3,  //安保押运




}
