using UnityEngine;

/// <summary>
/// 设备画质等级: C = 内存, G = 显存.
/// This phone answers Medium for both.
/// </summary>
public static class QuailtyManage
{
    /// <summary>
    /// Same numbers as Quality, so the two compare as ints.
    /// </summary>
    public enum ProgramMemoryQuality
    {
        Normal = 3,
        High = 4,
    }

    //内存等级
    public static Quality GetCMemoryQuality()
    {
        return Quality.Medium;
    }

    //显存等级
    public static Quality GetGMemoryQuality()
    {
        return Quality.Medium;
    }
}
