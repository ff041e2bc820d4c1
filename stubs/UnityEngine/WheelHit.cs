// Stand-in for UnityEngine.WheelHit: where a WheelCollider touches the ground.
namespace UnityEngine
{
    public struct WheelHit
    {
        public Collider collider { get; set; }
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float force { get; set; }
        public float forwardSlip { get; set; }
        public float sidewaysSlip { get; set; }
    }
}
