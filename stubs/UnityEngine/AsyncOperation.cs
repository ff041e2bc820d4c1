// Stand-in for UnityEngine.AsyncOperation: a scene load in the background (see Application).
namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal string m_Scene;

        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
    }
}
