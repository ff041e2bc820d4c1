// Stand-in for UnityEngine.ParticleSystem: knows whether it is playing; it shows no particles.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }
}
