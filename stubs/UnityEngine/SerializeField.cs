// Stand-in for UnityEngine.SerializeField: a private field so marked is copied by Instantiate
// (EngineHost) as Unity's serializer would.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
