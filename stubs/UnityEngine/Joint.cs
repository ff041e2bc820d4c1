// Stand-in for UnityEngine.Joint: the base of the joints; it keeps its anchors.
namespace UnityEngine
{
    public class Joint : Component
    {
        public Vector3 connectedAnchor { get; set; }
    }
}
