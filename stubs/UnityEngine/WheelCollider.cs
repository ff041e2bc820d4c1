// Stand-in for UnityEngine.WheelCollider: keeps the torques and steer angle as the game set them.
// A flat ground (y = 0) is under every wheel, which touches it while its centre is no higher than
// its radius and suspension; a car whose wheels are off it falls back. Each physics step a touching
// wheel pushes its rigidbody with a plain drive force along where it points. Its brake slows the
// wheel's turning and the car with it, and takes no more than the wheel's ground speed: a brake
// stronger than the tyre's grip (the car's weight on the wheel) locks the wheel, which then slides
// with its grip; a braked wheel that the brake stops, or that the step's forces push past a stop, is
// held there.
namespace UnityEngine
{
    public class WheelCollider : Collider
    {
        public float motorTorque { get; set; }
        public float brakeTorque { get; set; }
        public float steerAngle { get; set; }
        public float radius { get; set; } = 0.5f;
        public float suspensionDistance { get; set; } = 0.3f;
        public JointSpring suspensionSpring { get; set; } = new JointSpring { spring = 35000f, damper = 4500f, targetPosition = 0.5f };

        float m_Turning;            // the wheel's own turning, as the speed of its rim along where it points
        float m_LastSpeed;          // its ground speed at the last step
        bool m_Locked;              // by a brake stronger than the tyre's grip

        // The flat ground every wheel stands on: one object on the Ground layer per scene.
        static Collider s_Ground;

        static Collider Ground
        {
            get
            {
                if (s_Ground == null)
                {
                    GameObject go = new GameObject("Ground");
                    go.layer = LayerMask.NameToLayer("Ground");
                    s_Ground = go.AddComponent<BoxCollider>();
                }
                return s_Ground;
            }
        }

        bool Touching
        {
            get { return transform.position.y <= radius + suspensionDistance; }
        }

        // Where the wheel points, turned by the steer angle.
        Vector3 SteeredForward
        {
            get { return Quaternion.AngleAxis(steerAngle, transform.up) * transform.forward; }
        }

        Vector3 GroundVelocity()
        {
            Rigidbody body = attachedRigidbody;
            return body == null ? Vector3.zero : body.GetPointVelocity(transform.position);
        }

        // Turns a minute, from the wheel's own turning and its radius.
        public float rpm
        {
            get { return m_Turning / (2f * Mathf.PI * radius) * 60f; }
        }

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = new WheelHit();
            if (!Touching)
                return false;
            Rigidbody body = attachedRigidbody;
            Vector3 side = Quaternion.AngleAxis(steerAngle, transform.up) * transform.right;
            hit.collider = Ground;
            hit.point = new Vector3(transform.position.x, 0f, transform.position.z);
            hit.normal = Vector3.up;
            // The car's weight shared by four wheels.
            hit.force = body == null ? 0f : body.mass * 9.81f * 0.25f;
            hit.forwardSlip = m_Turning - Vector3.Dot(GroundVelocity(), SteeredForward);
            hit.sidewaysSlip = Vector3.Dot(GroundVelocity(), side);
            return true;
        }

        internal override void EngineFixedUpdate()
        {
            Rigidbody body = attachedRigidbody;
            if (body == null)
                return;
            Vector3 forward = SteeredForward;
            float speed = Vector3.Dot(GroundVelocity(), forward);
            bool passedStop = speed * m_LastSpeed < 0f;
            m_LastSpeed = speed;
            // The car's weight on the wheel, also the tyre's grip: off the ground it falls, on the
            // ground it stops falling.
            float weight = body.mass * 9.81f * 0.25f;
            if (!Touching)
            {
                // Off the ground the wheel turns on as it did.
                m_Locked = false;
                body.AddForce(Vector3.down * weight);
                return;
            }
            float fall = Mathf.Min(0f, GroundVelocity().y);
            body.AddForce(Vector3.up * (-fall * body.mass / Time.fixedDeltaTime * 0.25f));
            body.AddForce(forward * (motorTorque / radius));

            // Each of the four wheels may take away a quarter of the speed in one step.
            float stop = Mathf.Abs(speed) * body.mass / Time.fixedDeltaTime * 0.25f;
            float brake = brakeTorque / radius;
            bool spinningUp = m_Locked;     // a wheel let go after a lock still slides as it spins up
            bool held = brakeTorque > 0f && (passedStop || brake >= stop);
            m_Locked = !held && brake > weight;
            float take = held ? stop : Mathf.Min(spinningUp ? weight : Mathf.Min(brake, weight), stop);
            body.AddForce(forward * (-Mathf.Sign(speed) * take));
            m_Turning = held || m_Locked ? 0f : speed;
        }
    }
}
