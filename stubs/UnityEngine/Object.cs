// Stand-in for UnityEngine.Object: Unity's null semantics (a destroyed object equals null),
// Destroy at the end of the frame, DestroyImmediate at once, and Instantiate as a deep copy.
using System;

namespace UnityEngine
{
    public class Object
    {
        string m_Name;
        internal bool m_Destroyed;

        public string name
        {
            get { Component c = this as Component; return c != null && (object)c.m_GameObject != null ? c.m_GameObject.name : m_Name; }
            set { Component c = this as Component; if (c != null && (object)c.m_GameObject != null) c.m_GameObject.name = value; else m_Name = value; }
        }

        public HideFlags hideFlags { get; set; }

        static bool Dead(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = ReferenceEquals(a, null), bn = ReferenceEquals(b, null);
            if (an && bn) return true;
            if (bn) return a.m_Destroyed;
            if (an) return b.m_Destroyed;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return !Dead(o); }

        public override bool Equals(object other) { Object o = other as Object; if (ReferenceEquals(o, null) && other != null) return false; return this == o; }

        public override int GetHashCode() { return base.GetHashCode(); }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static void Destroy(Object obj) { if (!Dead(obj)) EngineHost.QueueDestroy(obj); }

        public static void Destroy(Object obj, float t) { if (!Dead(obj)) EngineHost.QueueDestroy(obj, t); }

        public static void DestroyObject(Object obj) { Destroy(obj); }

        public static void DestroyImmediate(Object obj) { if (!Dead(obj)) EngineHost.DestroyNow(obj); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (go == null && target is Component) go = ((Component)target).gameObject;
            if (go != null) go.transform.root.gameObject.m_DontDestroyOnLoad = true;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

        public static Object Instantiate(Object original)
        {
            if (original is GameObject || original is Component) return EngineHost.Clone(original);
            // A null original throws NullReferenceException here, where Unity throws
            // ArgumentException; other assets are copied field by field, so any array or other
            // reference field in the copy still points at the original's, where Unity duplicates
            // an asset's data.
            Object copy = (Object)original.MemberwiseClone();
            copy.m_Name = original.m_Name + "(Clone)";
            return copy;
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

        public static Object FindObjectOfType(Type type) { return EngineHost.FindOfType(type); }
    }
}
