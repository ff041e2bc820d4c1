// Stand-in for UnityEngine.PrimitiveType: the shapes GameObject.CreatePrimitive builds.
namespace UnityEngine
{
    public enum PrimitiveType
    {
        Sphere = 0,
        Cube = 3
    }
}
