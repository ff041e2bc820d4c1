/*
 * Loads garage definitions from a text resource into an array indexed by garage ID minus one. Each
 * line holds comma-separated fields: scene name, scene type as an integer, three position floats
 * and three euler-angle floats. Floats are parsed with invariant culture, so a decimal point reads
 * the same on every locale. GetGarageData returns null for IDs outside 1..GarageCount.
 */
using UnityEngine;
using System;
using System.Globalization;



public static class GarageData
{
    public static void Init()
    {
        TextAsset t = Resources.Load("GameData/GarageData") as TextAsset;
        if (null != t)
        {
            originDataGarage = t.text;
        }
        Resources.UnloadAsset(t);

        LoadData();
    }
    static void LoadData()
    {
        if (string.IsNullOrEmpty(originDataGarage))
        {
            return;
        }
        // Only the first GarageCount lines are read; any later lines are ignored.
        Data_Garages = new GarageStruct[GarageManage.GarageCount];

        string[] allLine = originDataGarage.Split('\n');
        for (int i = 0; i < GarageManage.GarageCount; i++)
        {
            Data_Garages[i] = new GarageStruct();

            string s = allLine[i];
            string[] dataRow = s.Split(',');

            // IDs come from line order, not from the file, so line one becomes garage 1.
            Data_Garages[i].garageID = i + 1;
            Data_Garages[i].senceName = dataRow[0];
            Data_Garages[i].sceneType = (SceneType)(int.Parse(dataRow[1]));
            Data_Garages[i].originPosition = new Vector3(float.Parse(dataRow[2], CultureInfo.InvariantCulture), float.Parse(dataRow[3], CultureInfo.InvariantCulture), float.Parse(dataRow[4], CultureInfo.InvariantCulture));
            Data_Garages[i].originEulerAngles = new Vector3(float.Parse(dataRow[5], CultureInfo.InvariantCulture), float.Parse(dataRow[6], CultureInfo.InvariantCulture), float.Parse(dataRow[7], CultureInfo.InvariantCulture));
        }
    }
    public static GarageStruct GetGarageData(int garageID)
    {
        if (garageID <= 0 || garageID > GarageManage.GarageCount)
        {
            return null;
        }
        return Data_Garages[garageID - 1];
    }

    private static string originDataGarage; // 读取存储的车辆的基本信息...
    private static GarageStruct[] Data_Garages;
}
