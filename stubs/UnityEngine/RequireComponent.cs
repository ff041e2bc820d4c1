// Stand-in for UnityEngine.RequireComponent: AddComponent adds the required components first.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        /// <summary>
        /// Unity also has m_Type2 and a three-type constructor; this stub has neither.
        /// </summary>
        internal Type m_Type0, m_Type1;

        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
    }
}
