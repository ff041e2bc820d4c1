/*
 * Float helpers: short number text, and comparisons against zero with a 0.0001 tolerance.
 */
using UnityEngine;

/// <summary>
/// 公用工具
/// </summary>
public static class PublicTools
{
    const float EPSILON = 0.0001f;

    //显示数字,不带多余的小数: 3 -> "3", 2.5 -> "2.5"
    public static string FloatToString(float value)
    {
        // Keeps at most two decimals, so 1.256 shows as "1.26".
        return value.ToString("0.##");
    }

    //是否等于0
    public static bool IsFloatEqualZero(float value)
    {
        return Mathf.Abs(value) < EPSILON;
    }

    //是否大于0
    public static bool IsFloatGreaterZero(float value)
    {
        // Values up to 0.0001 count as not greater, matching IsFloatEqualZero, which treats them
        // as zero.
        return value > EPSILON;
    }
}
