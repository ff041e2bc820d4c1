/*
 * Builds one dynamic mesh of skid-mark quads from points supplied by callers. Each
 * AddSkidmarksPoint call stores a point in a 512-slot ring and returns its slot index. The caller
 * passes that index back as lastIndex with its next point, and whenever a previous point exists,
 * the segment between the two points becomes one quad. Quads are written round-robin into
 * fixed-size vertex buffers, and the whole mesh is re-uploaded after every quad. The buffers
 * allocated in Start must exist before the first quad is written.
 */
using UnityEngine;

[RequireComponent(typeof(MeshFilter), typeof(MeshRenderer))]
public class Skidmarks : MonoBehaviour
{
    private MeshFilter m_meshFilter;
    private Mesh m_meshSwitch;
    /// <summary>
    /// This is the capacity of both the point ring and the quad buffers; all arrays are sized from
    /// it.
    /// </summary>
    private int MaxPointCount = 512;

    /// <summary>
    /// Next quad slot in the vertex buffers. It wraps back to 0 after slot 511.
    /// </summary>
    int currentPointCount = 0;

    SkidmarksPoint[] list_Rectangle;

    Vector3[] list_Vertices;

    Vector3[] list_Normals;

    Vector4[] list_Tangents;

    Color[] list_Color;

    int[] list_Triangles;

    Vector2[] list_uvs;

    /// <summary>
    /// Next point slot in list_Rectangle, which is returned to callers as the point's index.
    /// </summary>
    public int numIndex = 0;

    /// <summary>
    /// This value is added to each stored point's world y before the point is meshed.
    /// </summary>
    public float GroundHeightOffset = 1;

    void Awake()
    {
        m_meshFilter = (MeshFilter)transform.GetComponent(typeof(MeshFilter));

        Mesh mesh = new Mesh();
        // Each instance gets its own mesh, which setMesh rewrites.
        m_meshFilter.mesh = mesh;

        m_meshSwitch = new Mesh();
        list_Rectangle = new SkidmarksPoint[MaxPointCount];
        for (int i = 0; i < MaxPointCount; i++)
        {
            // SkidmarksPoint is a class, so the slots are allocated once here and then reused in
            // place.
            list_Rectangle[i] = new SkidmarksPoint();
        }
    }

    void Start()
    {
        currentPointCount = 0;

        list_Triangles = new int[MaxPointCount * 6];
        list_uvs = new Vector2[MaxPointCount * 4];
        list_Vertices = new Vector3[MaxPointCount * 4];
        list_Normals = new Vector3[MaxPointCount * 4];
        list_Color = new Color[MaxPointCount * 4];
        list_Tangents = new Vector4[MaxPointCount * 4];
        // Triangles and UVs never change, so they are filled once. Quad i uses vertices 4i to 4i+3
        // (previous left, previous right, current left, current right) as triangles (0,1,3) and
        // (0,3,2). For example, quad 2 uses vertices 8,9,11 and 8,11,10. The UVs stretch the
        // texture from 0,0 to 1,1 across each quad.
        for (int i = 0; i < MaxPointCount; i++)
        {
            list_Triangles[i * 6] = i * 4;
            list_Triangles[i * 6 + 1] = i * 4 + 1;
            list_Triangles[i * 6 + 2] = i * 4 + 3;
            list_Triangles[i * 6 + 3] = i * 4;
            list_Triangles[i * 6 + 4] = i * 4 + 3;
            list_Triangles[i * 6 + 5] = i * 4 + 2;
            list_uvs[i * 4] = new Vector2(0, 0);
            list_uvs[i * 4 + 1] = new Vector2(1, 0);
            list_uvs[i * 4 + 2] = new Vector2(0, 1);
            list_uvs[i * 4 + 3] = new Vector2(1, 1);
        }
    }

    public int AddSkidmarksPoint(Vector3 points, Vector3 normal, float intensity, float rectangleWidth, int lastIndex)
    {
        // The ring wraps here: after slot 511, the next point overwrites slot 0.
        if (numIndex >= MaxPointCount)
        {
            numIndex = 0;
        }

        // Intensity becomes vertex alpha, so it is capped at 1.
        if (intensity > 1)
        {
            intensity = 1;
        }


        SkidmarksPoint currSkidmarksPoint = list_Rectangle[numIndex % MaxPointCount];
        currSkidmarksPoint.point = points;
        currSkidmarksPoint.point.y += GroundHeightOffset;
        currSkidmarksPoint.normal = normal;
        currSkidmarksPoint.intensity = intensity;
        currSkidmarksPoint.lastIndex = lastIndex;

        // A lastIndex of -1 marks the start of a trail. The point is stored, but no quad is built
        // until a later point links to it.
        if (lastIndex != -1)
        {
            SkidmarksPoint lastSkidmarksPoint = list_Rectangle[currSkidmarksPoint.lastIndex];

            Vector3 direction = currSkidmarksPoint.point - lastSkidmarksPoint.point;
            // The cross product of the travel direction and the normal gives the sideways axis.
            // Example: travel along +z with normal +y gives tangent (-1,0,0), so with width 0.4
            // pointLeft lies 0.2 toward +x.
            Vector3 tangent = Vector3.Cross(direction, normal).normalized;

            currSkidmarksPoint.pointLeft  = currSkidmarksPoint.point - tangent * rectangleWidth * 0.5f;
            currSkidmarksPoint.pointRight = currSkidmarksPoint.point + tangent * rectangleWidth * 0.5f;

            currSkidmarksPoint.tangent = new Vector4(tangent.x, tangent.y, tangent.z, 1);

            // The first point of a trail had no direction when it was added, so it takes this
            // segment's tangent and edge points now.
            if (lastSkidmarksPoint.lastIndex == -1)
            {
                lastSkidmarksPoint.tangent = currSkidmarksPoint.tangent;
                lastSkidmarksPoint.pointLeft = lastSkidmarksPoint.point - tangent * rectangleWidth * 0.5f;
                lastSkidmarksPoint.pointRight = lastSkidmarksPoint.point + tangent * rectangleWidth * 0.5f;
            }

            setMeshData(currSkidmarksPoint, list_Rectangle[currSkidmarksPoint.lastIndex]);
        }
        // Returns the slot just used and then advances numIndex. Callers keep the returned value
        // to pass as lastIndex next time.
        return numIndex++;
    }

    private void setMeshData(SkidmarksPoint currSkidmarksPoint, SkidmarksPoint lastSkidmarksPoint)
    {
        // Quad slots are reused, so after 512 quads the oldest one is overwritten.
        list_Vertices[4 * currentPointCount]     = lastSkidmarksPoint.pointLeft;
        list_Vertices[4 * currentPointCount + 1] = lastSkidmarksPoint.pointRight;
        list_Vertices[4 * currentPointCount + 2] = currSkidmarksPoint.pointLeft;
        list_Vertices[4 * currentPointCount + 3] = currSkidmarksPoint.pointRight;

        // InverseLerp gives 0 when lastIndex equals numIndex - 512 and rises to 1 at numIndex -
        // 256, clamped at 1 beyond that. Example: with numIndex 300 the range is -212 to 44, so
        // lastIndex 0 gives about 0.83 and lastIndex 299 gives 1.
        float fade = Mathf.InverseLerp(numIndex - MaxPointCount, numIndex - MaxPointCount * 0.5f, currSkidmarksPoint.lastIndex);

        // Vertex colour is black; only alpha varies, carrying each end's intensity multiplied by
        // fade.
        list_Color[4 * currentPointCount]     = new Color(0, 0, 0, lastSkidmarksPoint.intensity * fade);
        list_Color[4 * currentPointCount + 1] = new Color(0, 0, 0, lastSkidmarksPoint.intensity * fade);
        list_Color[4 * currentPointCount + 2] = new Color(0, 0, 0, currSkidmarksPoint.intensity * fade);
        list_Color[4 * currentPointCount + 3] = new Color(0, 0, 0, currSkidmarksPoint.intensity * fade);

        list_Normals[4 * currentPointCount]     = lastSkidmarksPoint.normal;
        list_Normals[4 * currentPointCount + 1] = lastSkidmarksPoint.normal;
        list_Normals[4 * currentPointCount + 2] = currSkidmarksPoint.normal;
        list_Normals[4 * currentPointCount + 3] = currSkidmarksPoint.normal;

        list_Tangents[4 * currentPointCount]     = lastSkidmarksPoint.tangent;
        list_Tangents[4 * currentPointCount + 1] = lastSkidmarksPoint.tangent;
        list_Tangents[4 * currentPointCount + 2] = currSkidmarksPoint.tangent;
        list_Tangents[4 * currentPointCount + 3] = currSkidmarksPoint.tangent;

        currentPointCount++;

        if (currentPointCount >= MaxPointCount)
        {
            currentPointCount = 0;
        }

        setMesh();
    }

    private void setMesh()
    {
        Mesh mesh = m_meshFilter.mesh;
        // After Clear, the vertices have to be assigned before the triangles that index them. All
        // 512 quad slots are uploaded every time, including slots not yet written.
        mesh.Clear();
        mesh.vertices = list_Vertices;
        mesh.triangles = list_Triangles;
        mesh.uv = list_uvs;
        mesh.colors = list_Color;
        mesh.normals = list_Normals;
        mesh.tangents = list_Tangents;

        // RecalculateNormals replaces the normals assigned above with normals computed from the
        // triangles.
        mesh.RecalculateNormals();
        // Bounds are recomputed so that culling covers the new quads.
        mesh.RecalculateBounds();
    }

    /// <summary>
    /// Per-slot record in the point ring, overwritten in place by AddSkidmarksPoint.
    /// </summary>
    public class SkidmarksPoint
    {
        /// <summary>
        /// Center of the grid (mesh will be generated around this point).
        ///世界坐标点
        /// </summary>
        public Vector3 point = Vector3.zero;

        /// <summary>
        /// Point left of the grid.
        /// </summary>
        public Vector3 pointLeft = Vector3.zero;

        /// <summary>
        /// Point right of the grid.
        /// </summary>
        public Vector3 pointRight = Vector3.zero;

        /// <summary>
        /// Normal of this grid.
        /// </summary>
        public Vector3 normal = Vector3.zero;

        /// <summary>
        /// Tangent, passed to material.
        /// </summary>
        public Vector4 tangent = Vector4.zero;

        /// <summary>
        /// Alpha of the spawned grid.
        /// </summary>
        public float intensity;

        /// <summary>
        /// Identifier for the last spawned grid.
        /// </summary>
        public int lastIndex = -1;
    }
}
