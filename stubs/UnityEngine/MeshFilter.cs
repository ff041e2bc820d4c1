// Stand-in for UnityEngine.MeshFilter: holds the mesh a MeshRenderer draws.
namespace UnityEngine
{
    public class MeshFilter : Component
    {
        Mesh m_Mesh;

        // An empty mesh is made the first time one is asked for and none was set. Like Unity, a
        // filter first asked for a mesh it shares (an object made from a prefab) gets a copy of
        // its own, so that changing it leaves the prefab's mesh as it was.
        public Mesh mesh
        {
            get
            {
                if (m_Mesh == null) m_Mesh = new Mesh();
                else if (m_Mesh.m_Owner != this) m_Mesh = (Mesh)Instantiate(m_Mesh);
                m_Mesh.m_Owner = this;
                return m_Mesh;
            }
            set { m_Mesh = value; if (value != null) value.m_Owner = this; }
        }
    }
}
