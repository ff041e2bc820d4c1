// Stand-in for UnityEngine.RenderTexture: a texture a camera renders into (only passed around).
namespace UnityEngine
{
    public class RenderTexture : Texture
    {
    }
}
