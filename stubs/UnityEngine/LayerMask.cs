// Stand-in for UnityEngine.LayerMask: a bit mask of layers, and the project's layer names
// (Unity's built-in ones and the game's own layers, see src/LayerManage.cs).
namespace UnityEngine
{
    public struct LayerMask
    {
        int m_Mask;

        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
        public static implicit operator LayerMask(int intVal) { LayerMask m; m.m_Mask = intVal; return m; }

        static readonly string[] s_Names = {
            "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null,
            "GUI", "Ground", "PlayerCar", "AICar", "Wall", "SmallObject", "Box", "Tree" };

        // -1 for a name that is no layer, as in Unity.
        public static int NameToLayer(string layerName)
        {
            return System.Array.IndexOf(s_Names, layerName);
        }
    }
}
