// Stand-in for UnityEngine.AddComponentMenu: a marker for the editor; it does nothing here.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}
