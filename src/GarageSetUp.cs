/*
 * GarageStruct holds one garage's scene name, scene type and starting position and rotation.
 * GarageSetUp keeps an editable array of these and one placeholder child per garage. SaveData
 * replaces Assets\Resources\GameData\GarageData.txt with one comma-separated line per garage. The
 * fields are written in the order GarageData.LoadData parses them. Floats are written with two
 * decimals in invariant culture, so they are rounded: 1.236 is saved as 1.24.
 */
using UnityEngine;
using System;
using System.Globalization;
using System.IO;
using Object = UnityEngine.Object;

/// <summary>
/// Serializable so Unity can show and store arrays of it in the inspector.
/// </summary>
[Serializable]
public class GarageStruct
{
    public int garageID = 1;
    public string senceName = "City";
    public SceneType sceneType = SceneType.City;
    public Vector3 originPosition = Vector3.zero;
    public Vector3 originEulerAngles = Vector3.zero;
}
public class GarageSetUp : MonoBehaviour
{
    /// <summary>
    /// Creates the placeholder children only when the array is null, so later calls keep the
    /// existing children.
    /// </summary>
    public void EditorAwake()
    {
        //In the editor  the component will be called once - when it was added. 
        if (null == GaragesPosition)
        {
            GaragesPosition = new GameObject[GarageManage.GarageCount];
            for (int i = 0; i < GarageManage.GarageCount; i++)
            {
                GaragesPosition[i] = new GameObject("GaragesPosition_0" + (i + 1));
                GaragesPosition[i].transform.SetParent(transform);
            }
        }
    }

    public void SaveData()
    {
        string fileFinalName = fileName + ".txt";
        string path = "Assets\\Resources\\GameData\\";
        if (!Directory.Exists(path))
            Directory.CreateDirectory(path);
        if (File.Exists(path + fileFinalName))
            File.Delete(path + fileFinalName);

        //StreamWriter用于向文本文件中写入数据的类模型
        StreamWriter file = new StreamWriter(path + fileFinalName);

        string aRow = string.Empty;
        // Needs at least GarageCount non-null entries in Data_Garages; row order becomes the
        // garage ID when the file is loaded.
        for (int i = 0; i < GarageManage.GarageCount; i++)
        {
            aRow = Data_Garages[i].senceName + "," + (int)Data_Garages[i].sceneType + ","
                                      + Data_Garages[i].originPosition.x.ToString("0.00", CultureInfo.InvariantCulture) + ","
                                      + Data_Garages[i].originPosition.y.ToString("0.00", CultureInfo.InvariantCulture) + ","
                                      + Data_Garages[i].originPosition.z.ToString("0.00", CultureInfo.InvariantCulture) + ","
                                      + Data_Garages[i].originEulerAngles.x.ToString("0.00", CultureInfo.InvariantCulture) + ","
                                      + Data_Garages[i].originEulerAngles.y.ToString("0.00", CultureInfo.InvariantCulture) + ","
                                      + Data_Garages[i].originEulerAngles.z.ToString("0.00", CultureInfo.InvariantCulture);
            file.WriteLine(aRow);
        }

        file.Flush();
        file.Close();
        Debug.Log("Succeed!");
    }


    public GameObject[] GaragesPosition;
    [SerializeField]
    public GarageStruct[] Data_Garages = new GarageStruct[GarageManage.GarageCount];
    /// <summary>
    /// Base name of the output file; .txt is appended, and the resource loads back as
    /// GameData/GarageData.
    /// </summary>
    string fileName = "GarageData";
}
