// Stand-in for UnityEngine.Physics: the scene queries. The stand-in world has no geometry to
// hit, so every cast misses.
namespace UnityEngine
{
    /// <summary>
    /// maxDistance, radius and layerMask are all ignored, and each hitInfo is left at its default
    /// value.
    /// </summary>
    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            return false;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            return false;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            return false;
        }

        public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            return false;
        }
    }
}
