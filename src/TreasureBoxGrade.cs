using UnityEngine;

public enum TreasureBoxGrade
{
    /// <summary>
    /// NULL is 0, so a default grade means no box grade.
    /// </summary>
    NULL =0,
    None = 0,
    Green = 1,     //普通 1级·绿色 2级·紫色
    Yellow = 2,   //稀有 3级·黄色
    Red = 3,  //传奇 4级·红色
}
