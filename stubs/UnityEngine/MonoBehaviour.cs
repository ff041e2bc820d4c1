// Stand-in for UnityEngine.MonoBehaviour: the base of the game's scripts. Its messages (Awake,
// Start, Update, ...) are found by reflection and called by EngineHost.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) { return EngineHost.StartCoroutine(this, routine, null); }

        public Coroutine StartCoroutine(string methodName, object value = null)
        {
            MethodInfo m = EngineHost.FindMethod(GetType(), methodName);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
            return EngineHost.StartCoroutine(this, (IEnumerator)m.Invoke(this, args), methodName);
        }

        public void StopCoroutine(string methodName) { EngineHost.StopCoroutines(this, methodName); }

        public void Invoke(string methodName, float time) { EngineHost.AddInvoke(this, methodName, time, -1f); }

        public void InvokeRepeating(string methodName, float time, float repeatRate) { EngineHost.AddInvoke(this, methodName, time, repeatRate); }
    }
}
