// Stand-in for UnityEngine.AnimationCurve: keys joined by cubic Hermite pieces that follow the
// keys' tangents; before the first key and after the last the end values hold.
namespace UnityEngine
{
    [System.Serializable]
    public class AnimationCurve
    {
        Keyframe[] m_Keys;

        public AnimationCurve(params Keyframe[] keys)
        {
            m_Keys = keys == null ? new Keyframe[0] : (Keyframe[])keys.Clone();
            System.Array.Sort(m_Keys, (a, b) => a.time.CompareTo(b.time));
        }

        public float Evaluate(float time)
        {
            int n = m_Keys.Length;
            if (n == 0) return 0f;
            if (time <= m_Keys[0].time) return m_Keys[0].value;
            if (time >= m_Keys[n - 1].time) return m_Keys[n - 1].value;
            int i = 0;
            while (time > m_Keys[i + 1].time) i++;
            Keyframe k0 = m_Keys[i], k1 = m_Keys[i + 1];
            float dt = k1.time - k0.time;
            if (dt <= 0f) return k1.value;
            float m0 = k0.outTangent, m1 = k1.inTangent;
            // An infinite tangent makes a step.
            if (float.IsInfinity(m0) || float.IsInfinity(m1)) return k0.value;
            float s = (time - k0.time) / dt, s2 = s * s, s3 = s2 * s;
            return (2f * s3 - 3f * s2 + 1f) * k0.value + (s3 - 2f * s2 + s) * dt * m0
                 + (-2f * s3 + 3f * s2) * k1.value + (s3 - s2) * dt * m1;
        }
    }
}
