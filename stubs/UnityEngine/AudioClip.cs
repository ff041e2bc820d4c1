// Stand-in for UnityEngine.AudioClip: a sound, known by its name and length in seconds.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; set; }
    }
}
