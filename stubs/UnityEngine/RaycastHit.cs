// Stand-in for UnityEngine.RaycastHit: what a raycast hit. The stand-in world has no geometry,
// so raycasts hit nothing and this stays empty.
namespace UnityEngine
{
    public struct RaycastHit
    {
        Vector3 m_Point;

        public Vector3 point { get { return m_Point; } set { m_Point = value; } }
    }
}
