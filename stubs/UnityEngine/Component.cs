// Stand-in for UnityEngine.Component: a part of a GameObject, with the lookups Unity gives it.
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_GameObject;
        // Lifecycle state kept by the stand-in engine.
        internal bool m_Awoken, m_Started, m_OnState;

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject.transform; } }

        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }

        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
        public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return m_GameObject.GetComponentInParent<T>(); }

        // Physics hook: called each frame before the FixedUpdate messages (Rigidbody, WheelCollider).
        internal virtual void EngineFixedUpdate() { }
    }
}
