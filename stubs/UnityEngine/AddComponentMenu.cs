// Engine stand-in: Unity's AddComponentMenu attribute, as the game uses it.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public string componentMenu { get; private set; }

        public AddComponentMenu(string menuName)
        {
            componentMenu = menuName;
        }
    }
}
