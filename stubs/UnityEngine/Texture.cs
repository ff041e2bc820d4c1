// Stand-in for UnityEngine.Texture: the base of textures, with its size in pixels.
namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }
}
