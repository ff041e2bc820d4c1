// Stand-in for UnityEngine.WaitForEndOfFrame: the coroutine goes on in the next frame.
namespace UnityEngine
{
    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }
}
