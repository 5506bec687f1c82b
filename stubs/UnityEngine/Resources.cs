// Engine stand-in: Unity's Resources.Load for text assets, read from the Resources folder beside the binaries.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path, Type type)
        {
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources");
            string[] found = Directory.Exists(dir) ? Directory.GetFiles(dir, path + ".*") : new string[0];
            if (found.Length == 0 || type != typeof(TextAsset))
                return null;
            return new TextAsset { name = path, text = File.ReadAllText(found[0]) };
        }
    }
}
