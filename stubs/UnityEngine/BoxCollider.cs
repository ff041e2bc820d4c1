// Stand-in for UnityEngine.BoxCollider: a box collider's centre and size.
namespace UnityEngine
{
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }
}
