// Stand-in for UnityEngine.ContextMenu: a marker for the editor; it does nothing here.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ContextMenu : Attribute
    {
        public readonly string menuItem;

        public ContextMenu(string itemName) { menuItem = itemName; }
    }
}
