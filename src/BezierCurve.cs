using UnityEngine;

/// <summary>
/// Quadratic and cubic Bezier evaluation. v1 and v2 are the end points; p1 and p2 are the control
/// points.
/// </summary>
public static class BezierCurve
{
    /// <summary>
    /// 二阶贝塞尔曲线
    /// </summary>
    /// <returns>The curve.</returns>
    /// <param name="t">T.</param>
    /// <param name="v1">V1.</param>
    /// <param name="v2">V2.</param>
    /// <param name="p1">P1.</param>
    public static Vector3 SecondCurve(float t, Vector3 v1, Vector3 v2, Vector3 p1)
    {
        Vector3 result = Vector3.zero;

        // Expanded form of (1-t)²v1 + 2t(1-t)p1 + t²v2. t=0 gives v1, t=1 gives v2, and t=0.5
        // gives (v1 + 2p1 + v2)/4. t is not clamped.
        result.x = t * t * (v2.x - 2.0f * p1.x + v1.x) + v1.x + 2.0f * t * (p1.x - v1.x);
        result.y = t * t * (v2.y - 2.0f * p1.y + v1.y) + v1.y + 2.0f * t * (p1.y - v1.y);
        result.z = t * t * (v2.z - 2.0f * p1.z + v1.z) + v1.z + 2.0f * t * (p1.z - v1.z);

        return result;
    }

    /// <summary>
    /// 二阶贝塞尔曲线居中位置（取得这个点）
    /// </summary>
    /// <returns>The second curve middle position.</returns>
    /// <param name="aimPosition">Aim position.</param>
    /// <param name="startPosition">Start position.</param>
    /// <param name="distanceRatio">Distance ratio.</param>
    /// <param name="middleYRatio">Middle Y ratio.</param>
    /// <param name="deviationAngle">Deviation angle.</param>
    public static Vector3 getSecondCurveMiddlePos(Vector3 aimPosition, Vector3 startPosition, float distanceRatio = 0.0f, float middleYRatio = 0.0f, float deviationAngle = 0.0f)
    {
        Vector3 result = Vector3.zero;
        float distance = Vector3.Distance(aimPosition, startPosition);
        Vector3 targetIncidentDirection = (aimPosition - startPosition).normalized;
        // Horizontal perpendicular to the travel direction, rotated 90 degrees about Y. If start
        // equals aim, both this and the direction are zero.
        Vector3 deviationreference = new Vector3(targetIncidentDirection.z, 0, -targetIncidentDirection.x);
        Vector3 deviationDirection = deviationreference.normalized;

        // The point distanceRatio of the way along the line, e.g. a ratio of 0.5 gives the
        // midpoint.
        result = startPosition + distance * distanceRatio * targetIncidentDirection;
        // Then offset by distance*middleYRatio along the normalized sum of forward, up and
        // tan(deviationAngle) sideways. E.g. distance 10, ratio 0.2 and angle 0 move 2 units at 45
        // degrees above a level forward.
        return result + distance * middleYRatio * (targetIncidentDirection + Vector3.up + Mathf.Tan(deviationAngle * Mathf.Deg2Rad) * deviationDirection).normalized;
    }

    /// <summary>
    /// 三阶贝塞尔曲线
    /// </summary>
    /// <returns>The curve.</returns>
    /// <param name="t">T.</param>
    /// <param name="v1">V1.</param>
    /// <param name="v2">V2.</param>
    /// <param name="p1">P1.</param>
    /// <param name="p2">P2.</param>
    public static Vector3 ThreeCurve(float t, Vector3 v1, Vector3 v2, Vector3 p1, Vector3 p2)
    {
        Vector3 result = Vector3.zero;

        // Cubic Bernstein weights: t=0 gives v1 and t=1 gives v2. Both end points come before the
        // control points in the argument list.
        result.x = (1.0f - t) * (1.0f - t) * (1.0f - t) * v1.x + 3 * t * (1.0f - t) * (1.0f - t) * p1.x + 3 * t * t * (1.0f - t) * p2.x + t * t * t * v2.x;
        result.y = (1.0f - t) * (1.0f - t) * (1.0f - t) * v1.y + 3 * t * (1.0f - t) * (1.0f - t) * p1.y + 3 * t * t * (1.0f - t) * p2.y + t * t * t * v2.y;
        result.z = (1.0f - t) * (1.0f - t) * (1.0f - t) * v1.z + 3 * t * (1.0f - t) * (1.0f - t) * p1.z + 3 * t * t * (1.0f - t) * p2.z + t * t * t * v2.z;

        return result;
    }


}
