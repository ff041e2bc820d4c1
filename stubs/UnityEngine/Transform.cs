// Stand-in for UnityEngine.Transform: position, rotation and scale in a real parent/child tree.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();
        internal Vector3 m_LocalPosition = Vector3.zero;
        internal Quaternion m_LocalRotation = Quaternion.identity;
        internal Vector3 m_LocalScale = Vector3.one;

        public Vector3 localPosition { get { return m_LocalPosition; } set { m_LocalPosition = value; } }
        public Quaternion localRotation { get { return m_LocalRotation; } set { m_LocalRotation = value; } }
        public Vector3 localScale { get { return m_LocalScale; } set { m_LocalScale = value; } }

        public Vector3 position
        {
            get { return m_Parent == null ? m_LocalPosition : m_Parent.TransformPoint(m_LocalPosition); }
            set { m_LocalPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
            set { m_LocalRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return m_LocalRotation.eulerAngles; } set { m_LocalRotation = Quaternion.Euler(value); } }

        public Vector3 lossyScale
        {
            // Multiplies the scales axis by axis and ignores rotation; Unity's lossyScale also
            // accounts for a child rotated under a parent that is scaled unevenly.
            get { return m_Parent == null ? m_LocalScale : Mul(m_Parent.lossyScale, m_LocalScale); }
        }

        public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 up { get { return rotation * Vector3.up; } }

        public Transform root { get { Transform t = this; while (t.m_Parent != null) t = t.m_Parent; return t; } }

        public Transform parent { get { return m_Parent; } set { SetParent(value, true); } }

        public void SetParent(Transform parent) { SetParent(parent, true); }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            Vector3 pos = position, scale = lossyScale;
            Quaternion rot = rotation;
            if (m_Parent != null) m_Parent.m_Children.Remove(this);
            m_Parent = parent;
            if (parent != null) parent.m_Children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                m_LocalScale = parent == null ? scale : Div(scale, parent.lossyScale);
            }
            EngineHost.Refresh(m_GameObject);
        }

        public int childCount { get { return m_Children.Count; } }
        public Transform GetChild(int index) { return m_Children[index]; }

        public Transform FindChild(string name) { return Find(name); }

        // Finds a child by name, or by a '/'-separated path of names.
        public Transform Find(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                Transform next = null;
                foreach (Transform c in t.m_Children) if (!c.m_Destroyed && c.name == part) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        public void DetachChildren()
        {
            foreach (Transform c in m_Children.ToArray()) c.SetParent(null, true);
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 v = m_LocalPosition + m_LocalRotation * Mul(m_LocalScale, p);
            return m_Parent == null ? v : m_Parent.TransformPoint(v);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 local = m_Parent == null ? p : m_Parent.InverseTransformPoint(p);
            return Div(Quaternion.Inverse(m_LocalRotation) * (local - m_LocalPosition), m_LocalScale);
        }

        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
        public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 dir = worldPosition - position;
            if (dir.sqrMagnitude > 0f) rotation = Quaternion.LookRotation(dir, Vector3.up);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            m_LocalRotation = m_LocalRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        public void Rotate(Vector3 eulerAngles, Space relativeTo)
        {
            if (relativeTo == Space.Self) m_LocalRotation = m_LocalRotation * Quaternion.Euler(eulerAngles);
            else rotation = Quaternion.Euler(eulerAngles) * rotation;
        }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            position += relativeTo == Space.World ? translation : TransformDirection(translation);
        }

        static Vector3 Mul(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
        static Vector3 Div(Vector3 a, Vector3 b)
        {
            return new Vector3(b.x == 0f ? 0f : a.x / b.x, b.y == 0f ? 0f : a.y / b.y, b.z == 0f ? 0f : a.z / b.z);
        }
    }
}
