// Stand-in for UnityEngine.Bounds: an axis-aligned box given by its centre and size.
namespace UnityEngine
{
    public struct Bounds
    {
        public Vector3 center;
        public Vector3 size;

        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }

        public Vector3 min { get { return center - size * 0.5f; } }
        public Vector3 max { get { return center + size * 0.5f; } }

        // Grows the box to take in the point.
        public void Encapsulate(Vector3 point)
        {
            Vector3 lo = min, hi = max;
            lo = new Vector3(Mathf.Min(lo.x, point.x), Mathf.Min(lo.y, point.y), Mathf.Min(lo.z, point.z));
            hi = new Vector3(Mathf.Max(hi.x, point.x), Mathf.Max(hi.y, point.y), Mathf.Max(hi.z, point.z));
            center = (lo + hi) * 0.5f;
            size = hi - lo;
        }
    }
}
