// Stand-in for UnityEngine.HeaderAttribute: a marker for the editor; it does nothing here.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;

        public HeaderAttribute(string header) { this.header = header; }
    }
}
