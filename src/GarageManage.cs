/*
 * Tracks which garages are unlocked and which is current, and persists both through PlayerPrefs.
 * Init reads one lock flag per garage from keys GARGEMANAGELUCKSTATE_1 upward, then restores the
 * current garage ID, which defaults to 1. It resolves that ID through GarageData, so garage data
 * must be loaded first. Assigning CurrentGarage also saves its ID. Lock queries and updates log
 * and reject IDs outside 1..GarageCount.
 */
using UnityEngine;

public static class GarageManage
{
    public static int GarageCount = 6;

    public static GarageStruct CurrentGarage
    {
        get { return currentGarage; }
        // Reads value.garageID, so the assigned garage must not be null; the ID field and its
        // PlayerPrefs key are written in one step.
        set { currentGarage = value; PlayerPrefs.SetInt("CURRENTGARAGEID", currentGarageID = currentGarage.garageID); }
    }

    // Init from GameData...
    public static void Init()
    {
        string gargeManageLuckState_Key = string.Empty;
        int tmpLength = gargeManageLuckState.Length;
        for (int i = 0; i < tmpLength; i++)
        {
            gargeManageLuckState_Key = "GARGEMANAGELUCKSTATE_" + (i + 1);
            gargeManageLuckState[i] = PlayerPrefs.GetInt(gargeManageLuckState_Key, 0);
        }
        currentGarageID = PlayerPrefs.GetInt("CURRENTGARAGEID", 1);
        CurrentGarage = GarageData.GetGarageData(currentGarageID);
    }
    static int[] gargeManageLuckState = new int[GarageCount];                 // 大号车屋解开的状态...
    public static SceneType GetCurrentSceneType()
    {
        if (null != currentGarage)
        {
            return currentGarage.sceneType;
        }
        // With no current garage, falls back to City.
        return SceneType.City;
    }

    public static string GetCurrentSceneName()
    {
        if (null != currentGarage)
        {
            return currentGarage.senceName;
        }
        return null;
    }

    //Not equal 0，it is meant that the state of car is opend.

    public static bool GetGarageLockState(int garageID)
    {
        if (garageID <= 0 || garageID > GarageCount)
        {
            Debug.Log("Garage Data Error");
            return false;
        }
        // Nonzero means unlocked; a fresh install reads 0 for every garage.
        return gargeManageLuckState[garageID - 1] == 0 ? false : true;
    }

    public static void SetGarageLockState(int garageID, bool state = true)
    {
        if (garageID <= 0 || garageID > GarageCount)
        {
            Debug.Log("Garage Data Error");
            return;
        }
        // Stores 1 whatever state is. The state argument only decides whether all flags are
        // written to PlayerPrefs now; false leaves the change in memory until a later call saves.
        gargeManageLuckState[garageID - 1] = 1;
        if (state)
            SaveData();
    }

    /// <summary>
    /// Writes every garage's flag, not just the one that changed.
    /// </summary>
    static void SaveData()
    {
        string gargeManageLuckState_Key = string.Empty;
        int tmpLength = gargeManageLuckState.Length;
        for (int i = 0; i < tmpLength; i++)
        {
            gargeManageLuckState_Key = "GARGEMANAGELUCKSTATE_" + (i + 1);
            PlayerPrefs.SetInt(gargeManageLuckState_Key, gargeManageLuckState[i]);
        }
    }

    private static int currentGarageID = 1;
    private static GarageStruct currentGarage = null;
}
