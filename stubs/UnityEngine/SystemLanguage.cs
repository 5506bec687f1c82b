// Engine stand-in: Unity's SystemLanguage, the members the game names.
namespace UnityEngine
{
    public enum SystemLanguage
    {
        Chinese,
        English
    }
}
