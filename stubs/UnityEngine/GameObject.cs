// Stand-in for UnityEngine.GameObject: a named object holding a Transform and other components.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        internal bool m_Inert;
        internal bool m_DontDestroyOnLoad;
        Transform m_Transform;

        public GameObject(string name)
        {
            this.name = name;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            EngineHost.Register(this);
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        public int layer { get; set; }
        public string tag { get; set; } = "Untagged";
        public bool CompareTag(string tag) { return this.tag == tag; }

        public bool activeSelf { get { return m_ActiveSelf; } }
        public bool activeInHierarchy
        {
            get { return m_ActiveSelf && (m_Transform.m_Parent == null || m_Transform.m_Parent.m_GameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            m_ActiveSelf = value;
            EngineHost.Refresh(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent r in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type t in new[] { r.m_Type0, r.m_Type1 })
                    if (t != null && GetComponent(t) == null) AddComponent(t);
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.m_GameObject = this;
            m_Components.Add(c);
            EngineHost.RefreshComponent(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in m_Components) if (c is T && !c.m_Destroyed) return (T)(object)c;
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components) if (type.IsInstanceOfType(c) && !c.m_Destroyed) return c;
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in m_Components) if (c is T && !c.m_Destroyed) list.Add((T)(object)c);
            return list.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            T[] all = GetComponentsInChildren<T>();
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            List<T> list = new List<T>();
            CollectInChildren(list, includeInactive);
            return list.ToArray();
        }

        void CollectInChildren<T>(List<T> list, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (Component c in m_Components) if (c is T && !c.m_Destroyed) list.Add((T)(object)c);
            foreach (Transform child in m_Transform.m_Children) child.m_GameObject.CollectInChildren(list, includeInactive);
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                if (!t.m_GameObject.activeInHierarchy) continue;
                T found = t.m_GameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        // Calls the method of that name on every script of this object (used by the NGUI stand-in);
        // as in Unity, an inactive object gets no message.
        public void SendMessage(string methodName, object value = null)
        {
            if (m_Destroyed || !activeInHierarchy) return;
            foreach (Component c in m_Components.ToArray())
                if (c is MonoBehaviour && !c.m_Destroyed) EngineHost.SendMessageTo((MonoBehaviour)c, methodName, value);
        }

        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

        /// <summary>
        /// A tag that is not defined gives null here, unlike Unity, which throws a UnityException
        /// for a tag missing from the tag list.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in EngineHost.SceneObjects()) if (go.tag == tag && go.activeInHierarchy) return go;
            return null;
        }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            GameObject go = new GameObject(type.ToString());
            go.AddComponent<MeshFilter>();
            go.AddComponent<MeshRenderer>();
            // Every shape but Sphere gets a BoxCollider here, whereas Unity gives Capsule and
            // Cylinder a CapsuleCollider and Plane and Quad a MeshCollider.
            if (type == PrimitiveType.Sphere) go.AddComponent<SphereCollider>();
            else go.AddComponent<BoxCollider>();
            return go;
        }
    }
}
