// Stand-in for UnityEngine.SystemInfo: the stand-in draws nothing, so no image effects.
namespace UnityEngine
{
    public static class SystemInfo
    {
        public static bool supportsImageEffects { get { return false; } }
    }
}
