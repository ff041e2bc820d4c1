// Stand-in for UnityEngine.SphereCollider: a sphere collider's centre and radius
// (GameObject.CreatePrimitive(PrimitiveType.Sphere) adds one).
namespace UnityEngine
{
    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
    }
}
