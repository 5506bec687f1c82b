// Engine stand-in: Unity's TextAsset.
namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text;
    }
}
