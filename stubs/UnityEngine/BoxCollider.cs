// Stand-in for UnityEngine.BoxCollider: a box collider's size.
namespace UnityEngine
{
    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;
    }
}
