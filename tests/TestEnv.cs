using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using UnityEngine;
using Object = UnityEngine.Object;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty engine and an empty PlayerPrefs file of its own. The last test's
// objects are destroyed first, as Unity does when play stops, so that their static listeners go.
static class TestEnv
{
    public static void Fresh()
    {
        foreach (GameObject go in new List<GameObject>(EngineHost.Roots(true))) Object.DestroyImmediate(go);
        string path = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId + "-prefs.txt");
        File.Delete(path);
        Environment.SetEnvironmentVariable("GAME_PREFS", path);
        EngineHost.Reset();
    }

    // GameData.Init runs once a process in the game (GameDataSetting); a test that starts the game
    // again first empties the lists and maps that the achievement loaders fill, as a new process
    // would have them.
    public static void StartGame()
    {
        AchievementData.Data_Achievements.Clear();
        foreach (string map in new[] { "mapDetect", "mapStatistics", "mapStatisticsStatus" })
            ((IDictionary)typeof(AchievementManage).GetField(map, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
        GameData.Init();
    }
}
