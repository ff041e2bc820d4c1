// Stand-in for UnityEngine.Collision: what OnCollisionEnter receives (see EngineHost.SendCollision).
namespace UnityEngine
{
    public class Collision
    {
        internal Collision(GameObject other, Collider collider, Vector3 relativeVelocity, ContactPoint contact)
        {
            gameObject = other;
            this.collider = collider;
            this.relativeVelocity = relativeVelocity;
            // Always one contact here; Unity's physics may report several.
            contacts = new[] { contact };
        }

        public GameObject gameObject { get; private set; }
        public Collider collider { get; private set; }
        public Vector3 relativeVelocity { get; private set; }
        public ContactPoint[] contacts { get; private set; }
    }
}
