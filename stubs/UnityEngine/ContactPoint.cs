// Stand-in for UnityEngine.ContactPoint: one point of a collision.
namespace UnityEngine
{
    /// <summary>
    /// Unity's ContactPoint also reports separation, which this stub leaves out.
    /// </summary>
    public struct ContactPoint
    {
        internal ContactPoint(Vector3 point, Vector3 normal, Collider thisCollider, Collider otherCollider)
        {
            this.point = point;
            this.normal = normal;
            this.thisCollider = thisCollider;
            this.otherCollider = otherCollider;
        }

        public Vector3 point { get; private set; }
        public Vector3 normal { get; private set; }
        public Collider thisCollider { get; private set; }
        public Collider otherCollider { get; private set; }
    }
}
