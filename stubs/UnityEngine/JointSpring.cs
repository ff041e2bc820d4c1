// Stand-in for UnityEngine.JointSpring: a spring's strength, damping and rest position.
namespace UnityEngine
{
    public struct JointSpring
    {
        public float spring;
        public float damper;
        public float targetPosition;
    }
}
