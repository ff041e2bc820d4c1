using UnityEngine;

/// <summary>
/// 画质
/// </summary>
public enum Quality
{
    /// <summary>
    /// NULL holds 0, so a default Quality reads as NULL, below Worst.
    /// </summary>
    NULL = 0,
    Worst = 1,
    Low = 2,
    Medium = 3, //中
    High = 4,

}
