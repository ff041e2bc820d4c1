// Stand-in for UnityEngine.Application: an Android player whose scenes the host builds
// (EngineHost.SceneBuilder).
namespace UnityEngine
{
    public static class Application
    {
        /// <summary>
        /// Always Android here, unlike Unity, which reports the actual platform.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static bool isPlaying { get { return true; } }
        public static string loadedLevelName { get { return EngineHost.s_LoadedLevel; } }

        public static void LoadLevel(string name) { EngineHost.LoadLevel(name); }
        public static AsyncOperation LoadLevelAsync(string levelName) { return EngineHost.LoadLevelAsync(levelName); }
        public static void Quit() { EngineHost.QuitRequested = true; }
    }
}
