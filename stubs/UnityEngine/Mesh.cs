// Stand-in for UnityEngine.Mesh: the vertex data of a mesh. Like Unity, the arrays are copied in
// and out, so changing an array read from a mesh changes the mesh only when it is set back.
namespace UnityEngine
{
    public class Mesh : Object
    {
        Vector3[] m_Vertices = new Vector3[0];
        Vector2[] m_Uv = new Vector2[0];
        Color[] m_Colors = new Color[0];
        int[] m_Triangles = new int[0];
        Vector3[] m_Normals = new Vector3[0];
        Vector4[] m_Tangents = new Vector4[0];
        // The filter whose own mesh this is (MeshFilter.mesh).
        internal MeshFilter m_Owner;

        public Vector3[] vertices { get { return (Vector3[])m_Vertices.Clone(); } set { m_Vertices = (Vector3[])value.Clone(); } }
        public Vector2[] uv { get { return (Vector2[])m_Uv.Clone(); } set { m_Uv = (Vector2[])value.Clone(); } }
        public Color[] colors { get { return (Color[])m_Colors.Clone(); } set { m_Colors = (Color[])value.Clone(); } }
        public int[] triangles { get { return (int[])m_Triangles.Clone(); } set { m_Triangles = (int[])value.Clone(); } }
        public Vector3[] normals { get { return (Vector3[])m_Normals.Clone(); } set { m_Normals = (Vector3[])value.Clone(); } }
        public Vector4[] tangents { get { return (Vector4[])m_Tangents.Clone(); } set { m_Tangents = (Vector4[])value.Clone(); } }

        public void Clear()
        {
            m_Vertices = new Vector3[0];
            m_Uv = new Vector2[0];
            m_Colors = new Color[0];
            m_Triangles = new int[0];
            m_Normals = new Vector3[0];
            m_Tangents = new Vector4[0];
        }

        // Bounds and normals serve only drawing, which the stand-in does not do.
        public void RecalculateBounds() { }
        public void RecalculateNormals() { }
    }
}
