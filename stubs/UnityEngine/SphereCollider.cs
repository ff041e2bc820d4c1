// Stand-in for UnityEngine.SphereCollider: a sphere collider
// (GameObject.CreatePrimitive(PrimitiveType.Sphere) adds one).
namespace UnityEngine
{
    public class SphereCollider : Collider
    {
    }
}
