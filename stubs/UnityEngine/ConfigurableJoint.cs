// Stand-in for UnityEngine.ConfigurableJoint: a joint that keeps its settings and moves nothing.
namespace UnityEngine
{
    public class ConfigurableJoint : Joint
    {
    }
}
