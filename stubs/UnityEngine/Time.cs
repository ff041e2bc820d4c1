// Stand-in for UnityEngine.Time: game time advanced by EngineHost.Frame(), one fixed step of
// 0.02 s per frame.
namespace UnityEngine
{
    public static class Time
    {
        const float Step = 0.02f;
        internal static double s_Time, s_RealTime;

        public static float deltaTime { get; private set; }
        public static float fixedDeltaTime { get { return Step; } }
        public static float time { get { return (float)s_Time; } }
        /// <summary>
        /// Advances by the fixed step, like game time; in Unity it follows the wall clock.
        /// </summary>
        public static float realtimeSinceStartup { get { return (float)s_RealTime; } }
        public static int frameCount { get; private set; }

        internal static void Advance()
        {
            frameCount++;
            deltaTime = Step;
            s_Time += deltaTime;
            s_RealTime += Step;
        }

        internal static void Reset()
        {
            s_Time = s_RealTime = 0;
            deltaTime = 0f;
            frameCount = 0;
        }
    }
}
