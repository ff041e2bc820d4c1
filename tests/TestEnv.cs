using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty engine and an empty PlayerPrefs file of its own.
static class TestEnv
{
    public static void Fresh()
    {
        string path = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId + "-prefs.txt");
        Environment.SetEnvironmentVariable("GAME_PREFS", path);
        EngineHost.Reset();
        // The last test's objects may save as they go; the prefs are emptied after them.
        File.Delete(path);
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

    // A player with these prefs (a new one for null), from the game's start, then the commands; no
    // script may throw. Returns what the host printed.
    public static string Play(Dictionary<string, int> prefs, params string[] commands)
    {
        Fresh();
        // GameData.Init keeps the last car, music and sound as its defaults
        GameData.SetPlayerCarID(1);
        GameData.SetMusicState(true);
        GameData.SetSoundState(true);
        if (prefs != null) foreach (var p in prefs) PlayerPrefs.SetInt(p.Key, p.Value);
        StartGame();
        GameDataSetting.ISGameDataSetting = true;
        StringWriter output = new StringWriter(), error = new StringWriter();
        Assert.Equal(0, Host.Run(commands, output, error));
        Assert.Equal("", error.ToString());
        return output.ToString();
    }

    public static GameObject Find(string path)
    {
        string why;
        GameObject go = Host.Find(path, out why);
        Assert.True(go != null, why);
        return go;
    }
}
