// Stand-in for UnityEngine.Screen: a phone screen of 800 x 480 pixels held sideways.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get { return 800; } }
        public static int height { get { return 480; } }
    }
}
