// Stand-in for UnityEngine.Texture2D: a picture kept as an array of pixels, row by row from the
// bottom.
namespace UnityEngine
{
    public class Texture2D : Texture
    {
        Color[] m_Pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            m_Pixels = new Color[width * height];
        }

        public Color[] GetPixels() { return (Color[])m_Pixels.Clone(); }

        public void SetPixels(Color[] colors) { m_Pixels = (Color[])colors.Clone(); }

        // Uploads to the graphics card in Unity; nothing to do here.
        public void Apply() { }
    }
}
