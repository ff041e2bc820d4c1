// Stand-in for UnityEngine.Renderer: keeps its material; it draws nothing.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public Material sharedMaterial { get; set; }

        // One material for all of this renderer; the stand-in makes no per-renderer copy.
        public Material material
        {
            get { return sharedMaterial; }
            set { sharedMaterial = value; }
        }
    }
}
