// Stand-in for UnityEngine.AudioSource: keeps the clip and the settings and knows whether it is
// playing; no sound is made. A clip that does not loop stops after its length in game time.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;
        public bool playOnAwake { get; set; } = true;

        bool m_Playing;
        float m_EndTime;

        public bool isPlaying
        {
            get { return m_Playing && (loop || Time.time < m_EndTime); }
        }

        public void Play()
        {
            m_Playing = clip != null;
            m_EndTime = Time.time + (clip != null ? clip.length : 0f);
        }

        public void Stop() { m_Playing = false; }

        // Plays a clip once at a place in the world from a short-lived source; no sound is made.
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }

        // Plays a clip once over whatever is playing; it leaves isPlaying as it is.
        public void PlayOneShot(AudioClip clip) { }
    }
}
