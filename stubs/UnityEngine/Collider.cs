// Stand-in for UnityEngine.Collider: the base of the colliders. It keeps its settings; contacts
// and triggers happen only when the host sends them.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger { get; set; }

        // The Rigidbody on this object or the nearest one above it.
        public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
    }
}
