// Stand-in for UnityEngine.Random: the engine's random numbers with Unity's ranges
// (value and Range(float, float) include both ends, Range(int, int) excludes the maximum).
namespace UnityEngine
{
    public static class Random
    {
        static System.Random s_Random = new System.Random(System.Environment.TickCount);

        public static float value { get { return (float)s_Random.Next(0, 0x1000001) / 0x1000000; } }

        public static float Range(float min, float max) { return min + (max - min) * value; }

        public static int Range(int min, int max)
        {
            if (min < max) return s_Random.Next(min, max);
            if (min > max) return max + 1 + s_Random.Next(min - max);
            return min;
        }

        public static Vector2 insideUnitCircle
        {
            get
            {
                while (true)
                {
                    Vector2 v = new Vector2(Range(-1f, 1f), Range(-1f, 1f));
                    if (v.sqrMagnitude <= 1f) return v;
                }
            }
        }

        public static Vector3 onUnitSphere
        {
            get
            {
                while (true)
                {
                    Vector3 v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
                    float sq = v.sqrMagnitude;
                    if (sq <= 1f && sq > 1E-04f) return v / Mathf.Sqrt(sq);
                }
            }
        }
    }
}
