using UnityEngine;
using System.Collections.Generic;

public class TrialCameraPathPionts : MonoBehaviour
{
    public List<GameObject> list_Points = new List<GameObject>();
    public List<Vector3>    list_EulerAngles = new List<Vector3>();
    //Store all positions
    public List<Vector3>    list_PointPositions = new List<Vector3>();

    //How many points exist?
    public int          pathPointCount;
    //Add point in witch index?
    public int          addIndexPoint;
    //Reduce point in witch index?
    public int          reduceIndexPoint;
    //The file's name without extension
    public string       pathName = string.Empty;

    //Add a new point at the given index.
    public void AddPathPoint( int indexPathPoint = 0 )
    {
        indexPathPoint = Mathf.Clamp( indexPathPoint, 0, pathPointCount );

        GameObject go = GameObject.CreatePrimitive(PrimitiveType.Cube);
        DestroyImmediate(go.GetComponent<MeshFilter>());
        DestroyImmediate(go.GetComponent<MeshRenderer>());
        DestroyImmediate(go.GetComponent<BoxCollider>());

        //Set this as parent
        go.transform.parent = transform;

        if(indexPathPoint - 1 >=0)
        {
            go.transform.position = list_PointPositions[indexPathPoint -1] + new Vector3(10, 0, 0);
        }

        //Insert points
        //store game objects
        list_Points.Insert( indexPathPoint, go );
        list_PointPositions.Insert( indexPathPoint, go.transform.position );
        list_EulerAngles.Insert( indexPathPoint, go.transform.eulerAngles );

        pathPointCount = list_Points.Count;
    }

    //Remove points by index,pointID will be index.
    public void ReducePathPoint( int indexPathPoint = 0 )
    {
        if( indexPathPoint < 0 || indexPathPoint >= pathPointCount )
            return;

        DestroyImmediate( list_Points[indexPathPoint] );
        list_EulerAngles.RemoveAt( indexPathPoint );
        list_PointPositions.RemoveAt( indexPathPoint );
        list_Points.RemoveAt( indexPathPoint );
        pathPointCount = list_Points.Count;

    }

    public void setPath()
    {
        //至少要有两个点
        if (pathPointCount <= 1)
            return;

        for( int i = 0; i < pathPointCount; i++ )
        {
            list_Points[i].gameObject.name = "TrialCamPoint_" + string.Format("{0:D3}", i);
        }
    }

}
