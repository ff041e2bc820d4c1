// Stand-in for UnityEngine.Cubemap: a six-sided texture for reflections (only passed around).
namespace UnityEngine
{
    public class Cubemap : Texture
    {
    }
}
