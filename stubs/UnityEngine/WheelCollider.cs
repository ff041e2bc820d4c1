// Stand-in for UnityEngine.WheelCollider: keeps the torques and steer angle as the game set them.
// A flat ground is assumed under every wheel; each physics step the wheel pushes its rigidbody
// with a plain drive force along where it points and a brake force against the motion.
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

        // Turns a minute, from the speed along the wheel and its radius.
        public float rpm
        {
            get { return Vector3.Dot(GroundVelocity(), SteeredForward) / (2f * Mathf.PI * radius) * 60f; }
        }

        public bool GetGroundHit(out WheelHit hit)
        {
            Rigidbody body = attachedRigidbody;
            Vector3 side = Quaternion.AngleAxis(steerAngle, transform.up) * transform.right;
            hit = new WheelHit();
            hit.collider = Ground;
            hit.point = transform.position - transform.up * radius;
            hit.normal = Vector3.up;
            // The car's weight shared by four wheels.
            hit.force = body == null ? 0f : body.mass * 9.81f * 0.25f;
            hit.forwardSlip = 0f;
            hit.sidewaysSlip = Vector3.Dot(GroundVelocity(), side);
            return true;
        }

        internal override void EngineFixedUpdate()
        {
            Rigidbody body = attachedRigidbody;
            if (body == null)
                return;
            Vector3 forward = SteeredForward;
            body.AddForce(forward * (motorTorque / radius));

            float speed = Vector3.Dot(GroundVelocity(), forward);
            if (brakeTorque > 0f && speed != 0f)
            {
                // The brake stops the wheel but never drives it backwards; each of the four
                // wheels may take away a quarter of the speed in one step.
                float stop = Mathf.Abs(speed) * body.mass / Time.fixedDeltaTime * 0.25f;
                float brake = Mathf.Min(brakeTorque / radius, stop);
                body.AddForce(forward * (-Mathf.Sign(speed) * brake));
            }
        }
    }
}
