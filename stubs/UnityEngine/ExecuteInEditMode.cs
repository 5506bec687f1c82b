// Engine stand-in: Unity's ExecuteInEditMode attribute, as the game uses it.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }
}
