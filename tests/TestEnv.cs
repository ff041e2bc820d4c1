using System;
using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty engine and an empty PlayerPrefs file of its own.
static class TestEnv
{
    public static void Fresh()
    {
        string path = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId + "-prefs.txt");
        File.Delete(path);
        Environment.SetEnvironmentVariable("GAME_PREFS", path);
        EngineHost.Reset();
    }
}
