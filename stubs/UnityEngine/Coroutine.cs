// Stand-in for UnityEngine.Coroutine: a running coroutine, stepped once a frame by EngineHost.
using System.Collections;

namespace UnityEngine
{
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Routine;
        internal string m_Name;
        internal bool m_Done;
        internal int m_LastStepFrame;
        internal object m_Wait;
        internal double m_WaitUntil;
    }
}
