// Stand-in for UnityEngine.Vector2: a plain 2D vector with Unity's meaning.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static Vector2 zero { get { return new Vector2(0f, 0f); } }

        public float sqrMagnitude { get { return x * x + y * y; } }
        public float magnitude { get { return (float)System.Math.Sqrt(x * x + y * y); } }

        // t is clamped to 0..1, as in Unity.
        public static Vector2 Lerp(Vector2 a, Vector2 b, float t)
        {
            t = Mathf.Clamp01(t);
            return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
        }

        public static float Distance(Vector2 a, Vector2 b) { return (a - b).magnitude; }

        public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
        /// <summary>
        /// Unity also defines vector * float, division and an approximate ==, but this stub has
        /// only float * vector, so those others will not compile here.
        /// </summary>
        public static Vector2 operator *(float d, Vector2 a) { return new Vector2(a.x * d, a.y * d); }

        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

        public override string ToString() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y); }
    }
}
