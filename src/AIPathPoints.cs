/*
 * Holds one editable waypoint path as child GameObjects plus a parallel list of cached positions.
 * AddPathPoint and ReducePathPoint keep both lists and pathPointCount in step. Gizmos draw the
 * path with direction arrows, setPath renames the points, and correctDir turns each point toward
 * the next one.
 */
using UnityEngine;
using System.Collections.Generic;

public class AIPathPoints : MonoBehaviour
{
    public string pathName = "AIPath_01";

    /// <summary>
    /// Matches list_Points.Count after every add or remove; the spawn finders and gizmo drawing
    /// iterate by this value.
    /// </summary>
    public int pathPointCount;
    public bool isAroundCircle;//是否连成环状
    public List<GameObject> list_Points = new List<GameObject>();
    /// <summary>
    /// Positions are captured when a point is inserted and are not refreshed if the point is moved
    /// later.
    /// </summary>
    public List<Vector3> list_PointPositions = new List<Vector3>();
    public int addIndexPoint;
    public int reduceIndexPoint;

    public bool isShowLine = true;
    public bool showWaypoint = true;
    public bool showWaypointDir = true;
    public Color lineColor = Color.blue;
    public float lineWidth = 4f;

    public CarLaneType carLaneType = CarLaneType.DoubleLane;//道路类型

    //添加节点
    public void AddPathPoint(int indexPathPoint = 0)
    {
        // Out-of-range indices are clamped to [0, count]: with count 3, index 7 appends at 3 and
        // −2 inserts at 0.
        indexPathPoint = Mathf.Clamp(indexPathPoint, 0, pathPointCount);
        GameObject _gos = GameObject.CreatePrimitive(PrimitiveType.Cube);
        // Strips the cube down to a bare transform. DestroyImmediate removes the components at
        // once, without waiting for the frame to end.
        DestroyImmediate(_gos.GetComponent<MeshFilter>());
        DestroyImmediate(_gos.GetComponent<MeshRenderer>());
        DestroyImmediate(_gos.transform.GetComponent<BoxCollider>());
        _gos.transform.parent = this.transform;
        // A new point sits 10 units along world x from the cached position of the point before it.
        // At index 0 it keeps its spawned position.
        if (indexPathPoint - 1 >= 0)
            _gos.transform.position = list_PointPositions[indexPathPoint - 1] + new Vector3(10f, 0f, 0f);
        list_Points.Insert(indexPathPoint, _gos);
        list_PointPositions.Insert(indexPathPoint, _gos.transform.position);
        pathPointCount = list_Points.Count;
    }

    //减少节点
    public void ReducePathPoint(int indexPathPoint = 0)
    {
        // Out-of-range indices and empty paths are ignored.
        if (indexPathPoint < 0 || indexPathPoint >= pathPointCount || pathPointCount <= 0) return;
        DestroyImmediate(list_Points[indexPathPoint]);
        list_PointPositions.RemoveAt(indexPathPoint);
        list_Points.RemoveAt(indexPathPoint);
        pathPointCount = list_Points.Count;
    }

    //绘制路线
    public void OnDrawGizmos()
    {
        if (Application.platform != RuntimePlatform.WindowsEditor) return;
        if (isShowLine && pathPointCount >= 2)
        {
            Gizmos.color = lineColor;
            // Spheres are drawn for points 0 to count−2, so the last point gets a segment and an
            // arrow but no sphere.
            for (int i = 0; i < pathPointCount - 1; i++)
            {
                Gizmos.DrawSphere(list_Points[i].transform.position, 1f);
                if (showWaypoint)
                {
                    Gizmos.DrawLine(list_Points[i].transform.position, list_Points[i + 1].transform.position);
                }
                if (showWaypointDir)
                {
                    DrawDirLine(list_Points[i], list_Points[i + 1], lineWidth);
                }
            }
            // Looped paths get one extra segment and arrow from the last point back to the first.
            if (isAroundCircle)
            {
                if (showWaypoint)
                {
                    Gizmos.DrawLine(list_Points[pathPointCount - 1].transform.position, list_Points[0].transform.position);
                }
                if (showWaypointDir)
                {
                    DrawDirLine(list_Points[pathPointCount - 1], list_Points[0], lineWidth);
                }
            }
        }
    }

    public void DrawDirLine(GameObject wm1, GameObject wm2, float _lineWidth)
    {
        // Draws an arrowhead: a crossbar lineWidth wide along wm1's right axis (±2 units for width
        // 4), joined at both ends to wm2.
        Vector3 _leftpos = wm1.transform.position - wm1.transform.right * (_lineWidth * 0.5f);
        Vector3 _rightpos = wm1.transform.position + wm1.transform.right * (_lineWidth * 0.5f);
        Gizmos.DrawLine(_leftpos, _rightpos);
        Gizmos.DrawLine(_leftpos, wm2.transform.position);
        Gizmos.DrawLine(_rightpos, wm2.transform.position);
    }

    public void setPath()
    {
        if (pathPointCount <= 1) return;
        for (int i = 0; i < pathPointCount; i++)
        {
            // D3 pads to three digits: Point_000, Point_001 and so on.
            list_Points[i].gameObject.name = "Point_" + string.Format("{0:D3}", i);
        }
    }

    //更正指向
    public void correctDir()
    {
        if (pathPointCount < 2) return;
        for (int i = 0; i < pathPointCount - 1; i++)
        {
            list_Points[i].transform.forward = (list_Points[i + 1].transform.position - list_Points[i].transform.position).normalized;
        }
        if (isAroundCircle)
        {
            list_Points[pathPointCount - 1].transform.forward = (list_Points[0].transform.position - list_Points[pathPointCount - 1].transform.position).normalized;
        }
        else
        {
            // An open path's last point copies the direction of the point before it, which the
            // loop above has just set.
            list_Points[pathPointCount - 1].transform.forward = list_Points[pathPointCount - 2].transform.forward;
        }
    }

    public enum CarLaneType
    {
        DoubleLane = 1,
        SingleLane,
    }
}
