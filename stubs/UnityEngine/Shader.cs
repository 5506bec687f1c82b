// Engine stand-in: Unity's Shader.
namespace UnityEngine
{
    public class Shader : Object
    {
        public static int globalMaximumLOD = int.MaxValue;
    }
}
