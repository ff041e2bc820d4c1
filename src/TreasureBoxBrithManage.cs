/*
 * Keeps, for each of three maps, a grade array and a picked-state array. Both are parallel to that
 * map's TreasureBoxPointsData points and indexed the same way. Init builds them from the point
 * data and from PlayerPrefs keys made of the map prefix and pointID, clearing picked flags when a
 * new day is seen. GetCurrentSceneTreasureBoxs picks the arrays for GlobalData.SceneType.
 * AddMyTreasureBox marks the nearest unpicked point there, both in memory and in storage.
 */
using UnityEngine;

/// <summary>
/// 场景宝箱出生管理
/// Grade and picked-up state of each box point of the three maps, parallel to
/// TreasureBoxPointsData. A picked box stays gone until the next day, when every point is refilled.
/// </summary>
public static class TreasureBoxBrithManage
{
    //宝箱等级
    public static TreasureBoxGrade[] city_TreasureBoxsGrade;
    public static TreasureBoxGrade[] seaport_TreasureBoxsGrade;
    public static TreasureBoxGrade[] mountain_TreasureBoxsGrade;

    //宝箱状态 1:已被捡走 0:未捡
    public static int[] city_TreasureBoxsState;
    public static int[] seaport_TreasureBoxsState;
    public static int[] mountain_TreasureBoxsState;

    //初始化 (由 GameData.Init 调用)
    public static void Init()
    {
        //宝箱点数据已由 WelveVo.DataManager.Init 读取
        //新的一天, 所有宝箱重新出现
        bool isNewDay = 0 != TimeManage.GetBonusCount();

        // A non-zero bonus count from TimeManage is taken as a new day.
        InitSingle("CITY", TreasureBoxPointsData.GetTreasureBoxPoints_CityData(), TreasureBoxPointsData.GetTreasureBoxPoints_City_Number(), out city_TreasureBoxsGrade, out city_TreasureBoxsState, isNewDay);
        InitSingle("SEAPORT", TreasureBoxPointsData.GetTreasureBoxPoints_SeaportData(), TreasureBoxPointsData.GetTreasureBoxPoints_Seaport_Number(), out seaport_TreasureBoxsGrade, out seaport_TreasureBoxsState, isNewDay);
        InitSingle("MOUNTAIN", TreasureBoxPointsData.GetTreasureBoxPoints_MountainData(), TreasureBoxPointsData.GetTreasureBoxPoints_Mountain_Number(), out mountain_TreasureBoxsGrade, out mountain_TreasureBoxsState, isNewDay);
    }

    /// <summary>
    /// Each call creates fresh arrays, so a reference taken from the old arrays no longer tracks
    /// the state. number must not exceed pointsData.Length, or the loop throws.
    /// </summary>
    static void InitSingle(string sceneKey, TreasureBoxPointStruct[] pointsData, int number, out TreasureBoxGrade[] grades, out int[] states, bool isNewDay)
    {
        grades = new TreasureBoxGrade[number];
        states = new int[number];
        for (int i = 0; i < number; i++)
        {
            grades[i] = pointsData[i].treasureBoxGrade;
            // Keyed by pointID rather than array index, so a saved flag stays with its point
            // whatever the point's position in the list.
            string key = sceneKey + "_TREASUREBOXSTATE_" + pointsData[i].pointID;
            states[i] = PlayerPrefs.GetInt(key, 0);
            // Only picked flags are rewritten on a new day; unpicked points cause no write.
            if (isNewDay && states[i] == 1)
            {
                PlayerPrefs.SetInt(key, states[i] = 0);
            }
        }
    }

    //当前场景的宝箱点和状态; false 不在三张地图中
    public static bool GetCurrentSceneTreasureBoxs(out string sceneKey, out TreasureBoxPointStruct[] pointsData, out int[] states)
    {
        // Returns the live state arrays, so a caller writing into them changes what this class
        // holds.
        switch (GlobalData.SceneType)
        {
            case SceneType.City:
                sceneKey = "CITY";
                pointsData = TreasureBoxPointsData.GetTreasureBoxPoints_CityData();
                states = city_TreasureBoxsState;
                return true;
            case SceneType.Seaport:
                sceneKey = "SEAPORT";
                pointsData = TreasureBoxPointsData.GetTreasureBoxPoints_SeaportData();
                states = seaport_TreasureBoxsState;
                return true;
            case SceneType.Mountain:
                sceneKey = "MOUNTAIN";
                pointsData = TreasureBoxPointsData.GetTreasureBoxPoints_MountainData();
                states = mountain_TreasureBoxsState;
                return true;
            default:
                sceneKey = null;
                pointsData = null;
                states = null;
                return false;
        }
    }

    //捡到宝箱: 当前场景中离 position 最近的未捡宝箱点记为已捡
    public static void AddMyTreasureBox(TreasureBoxGrade grade, Vector3 position, int group)
    {
        string sceneKey;
        TreasureBoxPointStruct[] pointsData;
        int[] states;
        if (!GetCurrentSceneTreasureBoxs(out sceneKey, out pointsData, out states))
        {
            return;
        }

        int index = -1;
        // Any finite distance is below float.MaxValue, so the first unpicked point always becomes
        // the first candidate.
        float minDistance = float.MaxValue;
        for (int i = 0; i < states.Length; i++)
        {
            float distance = Vector3.Distance(pointsData[i].position, position);
            // Matching is by distance alone among unpicked points; grade and group take no part in
            // it.
            if (states[i] == 0 && distance < minDistance)
            {
                minDistance = distance;
                index = i;
            }
        }
        // No points, or every point already picked, so nothing is marked.
        if (index < 0)
        {
            return;
        }
        // Memory and storage are updated together, so the box stays gone after a restart until a
        // new day clears the flag.
        states[index] = 1;
        PlayerPrefs.SetInt(sceneKey + "_TREASUREBOXSTATE_" + pointsData[index].pointID, 1);
    }
}
