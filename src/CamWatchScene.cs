/*
 * Flies the camera along a list of viewpoints, blending position and rotation from one point to
 * the next and wrapping from the last point back to the first. Init places the camera on point 0
 * and prepares segment 0→1. LateUpdate advances a 0–1 progress value, and CalculationNextPoint
 * picks the next pair and its rate. With fewer than two points the camera stays where it is.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 观看场景：摄像机沿观看点依次移动，到最后一点后回到第一点循环，直到CamCarControl关闭。
/// </summary>
public class CamWatchScene : MonoBehaviour
{
    public List<GameObject> list_aimPoints;
    public int nextIndex;
    public int frontIndex;
    public float followSpeed = 15;
    public float minTimeFollowSpeed = 0.5f;
    public float maxTimeFollowSpeed = 1.5f;

    private float time;
    private float timeFollowSpeed;

    /// <summary>
    /// 从第一个观看点开始
    /// </summary>
    public void Init()
    {
        if (null != list_aimPoints && list_aimPoints.Count > 1)
        {
            this.transform.position = list_aimPoints[0].transform.position;
            this.transform.rotation = list_aimPoints[0].transform.rotation;
        }

        nextIndex = 0;
        frontIndex = 0;

        CalculationNextPoint();
    }

    private void LateUpdate()
    {
        if (null == list_aimPoints || list_aimPoints.Count < 2)
            return;

        // time is the fraction of the current segment covered, and timeFollowSpeed is that
        // fraction per second.
        time += timeFollowSpeed * Time.deltaTime;

        if (time < 1f)
        {
            this.transform.position = Vector3.Lerp(list_aimPoints[frontIndex].transform.position, list_aimPoints[nextIndex].transform.position, time);
            this.transform.rotation = Quaternion.Lerp(list_aimPoints[frontIndex].transform.rotation, list_aimPoints[nextIndex].transform.rotation, time);
        }
        else
        {
            CalculationNextPoint();
        }
    }

    /// <summary>
    /// 每段的速度为followSpeed除以段长，再限制在min和max之间
    /// </summary>
    private void CalculationNextPoint()
    {
        time = 0f;
        if (null == list_aimPoints || list_aimPoints.Count < 2)
            return;

        frontIndex = nextIndex;
        nextIndex++;
        if (nextIndex >= list_aimPoints.Count)
            nextIndex = 0;

        float distance = Vector3.Distance(list_aimPoints[frontIndex].transform.position, list_aimPoints[nextIndex].transform.position);
        // Shorter segments get a higher rate, so travel speed stays roughly constant within
        // limits. With followSpeed 15, a 20 m segment gives 0.75 (1.33 s), a 5 m segment gives 3
        // and is clamped to 1.5, and a 60 m segment gives 0.25 and is raised to 0.5 (2 s). A zero
        // distance divides to infinity and clamps to the maximum.
        timeFollowSpeed = Mathf.Clamp(followSpeed / distance, minTimeFollowSpeed, maxTimeFollowSpeed);
    }
}
