/*
 * Reads the city, seaport and mountain treasure box point files from Resources and parses each
 * into a static array of TreasureBoxPointStruct plus a point count. Init must run first: it copies
 * each TextAsset's text into a string, unloads the assets, then calls LoadData, which passes each
 * string through LoadDataSingle. Each file starts with a count line, followed by lines of grade,
 * x, y, z and group separated by commas, the layout TreasureBoxPoints.SaveData writes. Before
 * Init, the getters return null arrays and zero counts.
 */
using UnityEngine;
using System.Globalization;

public static class TreasureBoxPointsData
{
    //TreasureBoxPoints data
    private static TextAsset originFileTreasureBoxPoints;
    private static string originCtiyDataTreasureBoxPoints;
    private static string originSeaportDataTreasureBoxPoints;
    private static string originMountainDataTreasureBoxPoints;

    private static int treasureBoxPoints_City_Number;
    private static int treasureBoxPoints_Seaport_Number;
    private static int treasureBoxPoints_Mountain_Number;

    private static TreasureBoxPointStruct[] Data_TreasureBoxPoints_City;
    private static TreasureBoxPointStruct[] Data_TreasureBoxPoints_Seaport;
    private static TreasureBoxPointStruct[] Data_TreasureBoxPoints_Mountain;

    //Data
    private static string fileCityPath = "GameData/TreasureBoxPoints_City";
    private static string fileSeaportPath = "GameData/TreasureBoxPoints_Seaport";
    private static string fileMountainPath = "GameData/TreasureBoxPoints_Mountain";

    public static void Init()
    {
        //Read TreasureBoxPoints data
        originFileTreasureBoxPoints = Resources.Load(fileCityPath) as TextAsset;
        if ( null != originFileTreasureBoxPoints )
        {
            // The text is kept as a string so the asset itself can be unloaded right after.
            originCtiyDataTreasureBoxPoints = originFileTreasureBoxPoints.text;
        }
        Resources.UnloadAsset( originFileTreasureBoxPoints );

        //Read TreasureBoxPoints data
        originFileTreasureBoxPoints = Resources.Load(fileSeaportPath) as TextAsset;
        if ( null != originFileTreasureBoxPoints )
        {
            originSeaportDataTreasureBoxPoints = originFileTreasureBoxPoints.text;
        }
        Resources.UnloadAsset( originFileTreasureBoxPoints );


        //Read TreasureBoxPoints data
        originFileTreasureBoxPoints = Resources.Load(fileMountainPath) as TextAsset;
        if ( null != originFileTreasureBoxPoints )
        {
            originMountainDataTreasureBoxPoints = originFileTreasureBoxPoints.text;
        }
        Resources.UnloadAsset( originFileTreasureBoxPoints );

        // With the shared reference cleared, UnloadUnusedAssets and the forced collection can free
        // the loaded assets.
        originFileTreasureBoxPoints = null;
        Resources.UnloadUnusedAssets();
        System.GC.Collect();

        // Parsing starts only after all three texts have been read.
        LoadData();
    }

    static void LoadData()
    {
        LoadDataSingle( out Data_TreasureBoxPoints_City, ref treasureBoxPoints_City_Number, originCtiyDataTreasureBoxPoints );
        LoadDataSingle( out Data_TreasureBoxPoints_Seaport, ref treasureBoxPoints_Seaport_Number, originSeaportDataTreasureBoxPoints );
        LoadDataSingle( out Data_TreasureBoxPoints_Mountain, ref treasureBoxPoints_Mountain_Number, originMountainDataTreasureBoxPoints );
    }

    static void LoadDataSingle( out TreasureBoxPointStruct[] Data_TreasureBoxPoints, ref int treasureBoxPoints_Number, string originDataTreasureBoxPoints )
    {
        if ( null == originDataTreasureBoxPoints )
        {
            Data_TreasureBoxPoints = new TreasureBoxPointStruct[1];
            return;
        }

        string lineString = string.Empty;
        string[] subStrings;

        // Lines are split on '\n' only; a leftover '\r' is trailing whitespace that int.Parse
        // accepts.
        string[] substring = originDataTreasureBoxPoints.Split('\n');
        //   point number
        treasureBoxPoints_Number = int.Parse( substring[0] );

        // The first line sets the array size, so the text must hold at least that many data lines
        // after it; extra lines are ignored.
        Data_TreasureBoxPoints = new TreasureBoxPointStruct[treasureBoxPoints_Number];
        for (int i = 0; i < treasureBoxPoints_Number; i++)
        {
            Data_TreasureBoxPoints[i] = new TreasureBoxPointStruct();
            lineString = substring[i + 1];
            subStrings = lineString.Split(',');
            if (lineString != null)
            {
                // IDs are 1-based: the third data line (i = 2) gets pointID 3.
                Data_TreasureBoxPoints[i].pointID = i + 1;                    //ID

                // The grade is stored in the file as the enum's integer value.
                Data_TreasureBoxPoints[i].treasureBoxGrade = (TreasureBoxGrade)int.Parse(subStrings[0]);           //Grade

                // Invariant culture matches the invariant "0.00" format used when saving, so
                // "12.50" reads the same under any locale.
                Data_TreasureBoxPoints[i].position = new Vector3(float.Parse(subStrings[1], CultureInfo.InvariantCulture), float.Parse(subStrings[2], CultureInfo.InvariantCulture), float.Parse(subStrings[3], CultureInfo.InvariantCulture));     //Modify position

                Data_TreasureBoxPoints[i].groupID = int.Parse(subStrings[4]);                 //Group ID
            }
        }
    }

    //捡箱子点数目
    public static int GetTreasureBoxPoints_City_Number()
    {
        return treasureBoxPoints_City_Number;
    }

    //捡箱子点数目
    public static int GetTreasureBoxPoints_Seaport_Number()
    {
        return treasureBoxPoints_Seaport_Number;
    }

    //捡箱子点数目
    public static int GetTreasureBoxPoints_Mountain_Number()
    {
        return treasureBoxPoints_Mountain_Number;
    }

    //捡箱子点数据
    public static TreasureBoxPointStruct[] GetTreasureBoxPoints_CityData()
    {
        // Each getter returns the stored array itself, so a caller changing its elements changes
        // the shared data.
        return Data_TreasureBoxPoints_City;
    }

    //捡箱子点数据
    public static TreasureBoxPointStruct[] GetTreasureBoxPoints_SeaportData()
    {
        return Data_TreasureBoxPoints_Seaport;
    }

    //捡箱子点数据
    public static TreasureBoxPointStruct[] GetTreasureBoxPoints_MountainData()
    {
        return Data_TreasureBoxPoints_Mountain;
    }
}
