/*
 * Keeps a list of transforms used as reset locations and finds the one nearest a car's position.
 * Refresh rebuilds the list from every descendant transform except this object. AddPoint creates a
 * new child and appends it. Gizmos draw each non-null point as a blue sphere of radius 2, but only
 * when running in the Windows editor.
 */
using UnityEngine;
using System.Collections.Generic;

public class IntoSeaResetPoint : Singleton<IntoSeaResetPoint>
{
    public List<Transform> list_Points = new List<Transform>();//重置的位置...

    public void Refresh()
    {
        list_Points.Clear();
        // The result includes this object's own transform and deeper descendants, which is why
        // this object is removed below.
        Transform[] allPoints = gameObject.GetComponentsInChildren<Transform>();
        list_Points.AddRange(allPoints);
        list_Points.Remove(transform);
    }
    public void AddPoint()
    {
        GameObject point = new GameObject("ResetPoint");
        point.transform.SetParent(transform);
        list_Points.Add(point.transform);
    }

    public void OnDrawGizmos()
    {
        if (RuntimePlatform.WindowsEditor != Application.platform)
        {
            return;
        }
        Gizmos.color = Color.blue;
        for (int i = 0; i < list_Points.Count; i++)
        {
            if (null != list_Points[i])
            {
                Gizmos.DrawSphere(list_Points[i].position, 2);
            }
        }
    }

    /// <summary>
    /// Picks the nearest point by straight-line distance. On a tie, the earlier point wins. The
    /// results are world position and world euler angles; with no point, this object's own.
    /// </summary>
    public void FindFixResetPoint(Vector3 carPosition, out Vector3 resetPosition, out Vector3 resetEulerAngle)
    {
        int resetPointIndex = -1;
        // Starting from float.MaxValue makes the first point win the first comparison.
        float distance = float.MaxValue;
        for (int i = 0, j = list_Points.Count; i < j; i++)
        {
            // Every list entry must be non-null here, unlike in the gizmo loop.
            var tmpDis = (carPosition - list_Points[i].position).magnitude;
            if (tmpDis < distance)
            {
                distance = tmpDis;
                resetPointIndex = i;
            }
        }
        if (resetPointIndex != -1)
        {
            resetPosition = list_Points[resetPointIndex].position;
            resetEulerAngle = list_Points[resetPointIndex].eulerAngles;
        }
        else
        {
            resetPosition = transform.position;
            resetEulerAngle = transform.eulerAngles;
        }
    }
}
