/*
 * Keeps player path points as child GameObjects, in step with parallel lists of positions and
 * Euler angles, counted by pathPointCount. AddPathPoint creates a cube primitive without its mesh
 * and renderer but keeps its BoxCollider as a 3×1×3 trigger. ReducePathPoint destroys one point
 * and removes it from all lists. setPath renames the points in order, OnDrawGizmos draws them as
 * red spheres, and OpenNextPathPoints activates only the point after a given index. The lists stay
 * aligned only when changed through these methods.
 */
using UnityEngine;
using System.Collections.Generic;

public class TrialPlayerPathPionts : MonoBehaviour
{
    //Store all points
    public List<GameObject> list_Points = new List<GameObject>();
    public List<Vector3> list_EulerAngles = new List<Vector3>();
    public List<Vector3> list_PointPositions = new List<Vector3>();

    public int pathPointCount;
    public int addIndexPoint;
    public int reduceIndexPoint;
    public string pathName = string.Empty;
    public bool IsShowDraw = true;

    public void AddPathPoint(int indexPathPoint = 0)
    {
        // A negative index becomes 0, and an index above the count appends at the end.
        indexPathPoint = Mathf.Clamp(indexPathPoint, 0, pathPointCount);

        GameObject go = GameObject.CreatePrimitive(PrimitiveType.Cube);
        DestroyImmediate(go.GetComponent<MeshFilter>());
        DestroyImmediate(go.GetComponent<MeshRenderer>());

        //Set this as parent
        go.transform.parent = transform;
        BoxCollider bc = go.transform.GetComponent<BoxCollider>();
        bc.isTrigger = true;
        bc.size = new Vector3(3, 1, 3);
        // A point inserted at index 0 stays at the world origin where CreatePrimitive put it,
        // because setting parent keeps world position.
        if (indexPathPoint - 1 >= 0)
        {
            // For example, a previous point at (5, 0, 0) puts the new one at (15, 0, 0).
            go.transform.position = list_PointPositions[indexPathPoint - 1] + new Vector3(10, 0, 0);
        }
        list_Points.Insert(indexPathPoint, go);
        // The position and angles are copied at creation, so moving the GameObject later does not
        // update these lists.
        list_PointPositions.Insert(indexPathPoint, go.transform.position);
        list_EulerAngles.Insert(indexPathPoint, go.transform.eulerAngles);

        pathPointCount = list_Points.Count;
    }

    //Remove points by index,pointID will be index.
    public void ReducePathPoint(int indexPathPoint = 0)
    {
        // Out-of-range indices are ignored, so nothing changes.
        if (indexPathPoint < 0 || indexPathPoint >= pathPointCount)
            return;

        DestroyImmediate(list_Points[indexPathPoint]);
        list_EulerAngles.RemoveAt(indexPathPoint);
        list_PointPositions.RemoveAt(indexPathPoint);
        list_Points.RemoveAt(indexPathPoint);
        pathPointCount = list_Points.Count;
    }

    ///	<summary>
    ///	Draws the path points as red spheres in the editor.
    /// if this function will be execute, you must open current Scene's unity status bar gizmos.
    ///	</summary>
    public void OnDrawGizmos()
    {
        if (Application.platform != RuntimePlatform.WindowsEditor)
            return;

        if (!IsShowDraw)
        {
            return;
        }
        Gizmos.color = Color.red;
        for (int i = 0; i < pathPointCount; i++)
        {
            // Draws from the live transforms, not from list_PointPositions.
            Gizmos.DrawSphere(list_Points[i].transform.position, 2);
        }
    }

    public void setPath()
    {
        //至少要有两个点
        if (pathPointCount <= 1)
            return;

        for (int i = 0; i < pathPointCount; i++)
        {
            // For example, index 7 becomes "Point_007".
            list_Points[i].gameObject.name = "Point_" + string.Format("{0:D3}", i);
        }
    }

    public void OpenNextPathPoints(int currentPathfPoints)
    {
        // The clamp keeps currentPathfPoints + 1 within 0 to pathPointCount - 1. For example, -1
        // activates the first point, and with 5 points an index of 9 becomes 3 and activates the
        // last point.
        currentPathfPoints = Mathf.Clamp(currentPathfPoints, -1, pathPointCount - 2);
        for (int i = 0; i < pathPointCount; i++)
        {
            list_Points[i].gameObject.SetActive(false);
        }
        list_Points[currentPathfPoints + 1].gameObject.SetActive(true);
    }
}
