// Stand-in for UnityEngine.ParticleEmitter (Unity's legacy particles): keeps the emitter's
// settings; it shows no particles.
namespace UnityEngine
{
    public class ParticleEmitter : Component
    {
        public float minSize { get; set; } = 0.1f;
        public float maxSize { get; set; } = 0.1f;
        public float minEnergy { get; set; } = 3f;
        public float maxEnergy { get; set; } = 3f;
        public float minEmission { get; set; } = 50f;
        public float maxEmission { get; set; } = 50f;
        public float emitterVelocityScale { get; set; } = 0.05f;
        public Vector3 worldVelocity { get; set; }
        public Vector3 localVelocity { get; set; }
        public Vector3 rndVelocity { get; set; }
        public bool rndRotation { get; set; }
        public float angularVelocity { get; set; }
        public float rndAngularVelocity { get; set; }

        /// <summary>
        /// Every argument is ignored and no particle is made, where Unity's legacy emitter spawns
        /// one.
        /// </summary>
        public void Emit(Vector3 pos, Vector3 velocity, float size, float energy, Color color, float rotation, float angularVelocity)
        {
        }
    }
}
