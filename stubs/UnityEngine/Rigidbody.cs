// Stand-in for UnityEngine.Rigidbody: keeps the body's settings and velocities and integrates
// the forces added to it once per physics step (no gravity, no ground, no collisions).
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public float mass { get; set; } = 1f;
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;
        public Vector3 centerOfMass { get; set; }
        public bool useConeFriction { get; set; }
        public float maxAngularVelocity { get; set; } = 7f;

        bool m_Sleeping;
        Vector3 m_VelocityChange;           // 下一步要加的速度
        Vector3 m_AngularVelocityChange;    // 下一步要加的角速度

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            m_Sleeping = false;
            m_VelocityChange += Change(force, mode);
        }

        public void AddRelativeForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            AddForce(transform.rotation * force, mode);
        }

        // A force at a world point also turns the body about its centre of mass.
        public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode = ForceMode.Force)
        {
            AddForce(force, mode);
            Vector3 worldCenter = transform.position + transform.rotation * centerOfMass;
            AddTorque(Vector3.Cross(position - worldCenter, force), mode);
        }

        // The body's inertia is taken as its mass about every axis.
        public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force)
        {
            m_Sleeping = false;
            m_AngularVelocityChange += Change(torque, mode);
        }

        public void AddRelativeTorque(Vector3 torque, ForceMode mode = ForceMode.Force)
        {
            AddTorque(transform.rotation * torque, mode);
        }

        Vector3 Change(Vector3 value, ForceMode mode)
        {
            switch (mode)
            {
                case ForceMode.Impulse: return value / mass;
                case ForceMode.VelocityChange: return value;
                case ForceMode.Acceleration: return value * Time.fixedDeltaTime;
                default: return value / mass * Time.fixedDeltaTime;
            }
        }

        // Velocity of the body at a world point, turning included.
        public Vector3 GetPointVelocity(Vector3 worldPoint)
        {
            Vector3 worldCenter = transform.position + transform.rotation * centerOfMass;
            return velocity + Vector3.Cross(angularVelocity, worldPoint - worldCenter);
        }

        public void Sleep()
        {
            m_Sleeping = true;
            velocity = Vector3.zero;
            angularVelocity = Vector3.zero;
        }

        public void WakeUp() { m_Sleeping = false; }

        internal override void EngineFixedUpdate()
        {
            Vector3 dv = m_VelocityChange, dw = m_AngularVelocityChange;
            m_VelocityChange = Vector3.zero;
            m_AngularVelocityChange = Vector3.zero;
            // The body never falls asleep by itself, unlike Unity's sleeping below a threshold.
            // Only Sleep() sets this flag, and AddForce and AddTorque clear it, so the only
            // changes dropped here are those queued before a Sleep() in the same step.
            if (m_Sleeping)
                return;

            float dt = Time.fixedDeltaTime;
            Vector3 v = (velocity + dv) * Mathf.Clamp01(1f - drag * dt);
            Vector3 w = (angularVelocity + dw) * Mathf.Clamp01(1f - angularDrag * dt);
            if (w.magnitude > maxAngularVelocity)
                w = w.normalized * maxAngularVelocity;
            velocity = v;
            angularVelocity = w;

            transform.position += v * dt;
            float turn = w.magnitude * dt * Mathf.Rad2Deg;
            if (turn > 0f)
                transform.rotation = Quaternion.AngleAxis(turn, w) * transform.rotation;
        }
    }
}
