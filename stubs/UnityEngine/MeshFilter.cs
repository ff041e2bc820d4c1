// Stand-in for UnityEngine.MeshFilter: holds the mesh a MeshRenderer draws.
namespace UnityEngine
{
    public class MeshFilter : Component
    {
        Mesh m_Mesh;

        // An empty mesh is made the first time one is asked for and none was set.
        public Mesh mesh
        {
            get { if (m_Mesh == null) m_Mesh = new Mesh(); return m_Mesh; }
            set { m_Mesh = value; }
        }
    }
}
