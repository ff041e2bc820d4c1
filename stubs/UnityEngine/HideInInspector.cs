// Stand-in for UnityEngine.HideInInspector: a marker for the editor; it does nothing here.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }
}
