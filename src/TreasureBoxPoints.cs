using UnityEngine;
using System.IO;
using System.Globalization;
using System.Collections.Generic;

/// <summary>
/// This script edits the treasure box points and saves them to a file.
/// This script must attach to the a gameObject in the hierarchy window
/// </summary>
public class TreasureBoxPoints : MonoBehaviour
{
    //Store all grades
    public List<TreasureBoxGrade> list_TreasureBoxGrades = new List<TreasureBoxGrade>();
    //Store all positions
    public List<Vector3> list_TreasureBoxPositions = new List<Vector3>();
    //Store all Group
    public List<int> list_TreasureBoxGroup = new List<int>();
    //Store all gameobject
    public List<GameObject> list_TreasureBoxPoints = new List<GameObject>();
    //Use this material for points
    public Material mat_Points;
    //The file's name without extension
    public string fileName = "TreasureBoxPoints_City";

    //How many points exist?
    public int pointCount;
    //Add point in witch index?
    public int addIndexPoint;
    //Reduce point in witch index?
    public int reduceIndexPoint;
    //How big is the points?
    public float radius = 1f;
    public TreasureBoxGrade treasureBoxGrade = TreasureBoxGrade.Green;

    //Add a new point at the given index.
    public void AddPoint(int indexPoint = 0)
    {
        indexPoint = Mathf.Clamp(indexPoint, 0, pointCount);

        GameObject go = GameObject.CreatePrimitive(PrimitiveType.Sphere);
        DestroyImmediate(go.GetComponent<Collider>());
        //Set this as parent
        go.transform.SetParent(this.transform);
        go.transform.position = Vector3.zero;
        //set sphere's size
        go.transform.localScale = Vector3.one * this.radius * 2;

        go.gameObject.GetComponent<Renderer>().material = mat_Points;

        //store game objects
        list_TreasureBoxPoints.Insert(indexPoint, go);
        list_TreasureBoxGroup.Insert(indexPoint, 1);

        //store pos
        list_TreasureBoxPositions.Insert(indexPoint, go.transform.position);
        list_TreasureBoxGrades.Insert(indexPoint, treasureBoxGrade);

        pointCount = list_TreasureBoxPoints.Count;
    }

    //Remove points by index,pointID will be index.
    public void ReducePoint(int indexPoint = 0)
    {
        if (indexPoint < 0 || indexPoint >= pointCount || pointCount <= 0)
            return;

        DestroyImmediate(list_TreasureBoxPoints[indexPoint]);
        list_TreasureBoxPoints.RemoveAt(indexPoint);
        list_TreasureBoxGroup.RemoveAt(indexPoint);
        list_TreasureBoxPositions.RemoveAt(indexPoint);
        list_TreasureBoxGrades.RemoveAt(indexPoint);
        pointCount = list_TreasureBoxPoints.Count;
    }

    public void SetTreasureBoxGrade(TreasureBoxGrade _treasureBoxGrade)
    {
        treasureBoxGrade = _treasureBoxGrade;

        switch (treasureBoxGrade)
        {
            case TreasureBoxGrade.Green:
                mat_Points.SetColor("_Color", Color.green);
                break;

            case TreasureBoxGrade.Yellow:
                mat_Points.SetColor("_Color", Color.yellow);
                break;

            case TreasureBoxGrade.Red:
                mat_Points.SetColor("_Color", Color.red);
                break;

        }
    }

    public void setName()
    {
        for (int i = 0; i < pointCount; i++)
        {
            list_TreasureBoxPoints[i].gameObject.name = "TreasureBoxPoint_" + string.Format("{0:D3}", i);
        }
    }

    /// <summary>
    /// Call this to Gizmos draw.
    /// </summary>
    public void OnDrawGizmos()
    {
        if (Application.platform != RuntimePlatform.WindowsEditor)
            return;

        for (int i = 0; i < pointCount; i++)
        {
            if (this.treasureBoxGrade == list_TreasureBoxGrades[i])
                list_TreasureBoxPoints[i].transform.localScale = Vector3.one * this.radius * 2;
            else
                list_TreasureBoxPoints[i].transform.localScale = Vector3.zero;
        }
    }

    /// <summary>
    /// Save the datas to pionts file
    /// </summary>
    public void SaveData()
    {
        //  文件名
        string FileName = this.fileName + ".txt";

        //  目录地址
        string DirectoryPath = "Assets\\Resources\\GameData\\";
        //  创建目录
        if (Directory.Exists(DirectoryPath) == false)
            Directory.CreateDirectory(DirectoryPath);

        if (File.Exists(DirectoryPath + FileName))
            File.Delete(DirectoryPath + FileName);

        StreamWriter txtWriter = new StreamWriter(DirectoryPath + FileName);

        txtWriter.WriteLine(pointCount);
        string str = string.Empty;

        for (int i = 0; i < pointCount; i++)
        {
            str = (int)list_TreasureBoxGrades[i] + "," + list_TreasureBoxPositions[i].x.ToString("0.00", CultureInfo.InvariantCulture) + "," + list_TreasureBoxPositions[i].y.ToString("0.00", CultureInfo.InvariantCulture) +
                  "," + list_TreasureBoxPositions[i].z.ToString("0.00", CultureInfo.InvariantCulture) + "," + list_TreasureBoxGroup[i];
            txtWriter.WriteLine(str);
        }

        txtWriter.Flush();
        txtWriter.Close();

        Debug.Log("Succeed!");
    }
}
