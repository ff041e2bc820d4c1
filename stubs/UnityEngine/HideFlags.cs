// Stand-in for UnityEngine.HideFlags.
using System;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags
    {
        HideAndDontSave = 61
    }
}
