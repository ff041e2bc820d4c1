// Stand-in for UnityEngine.ExecuteInEditMode: a marker for the editor; it does nothing here.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }
}
