// Engine stand-in: Unity's SerializeField attribute, which the stand-in's own field filling reads.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
