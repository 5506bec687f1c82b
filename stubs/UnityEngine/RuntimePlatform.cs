// Engine stand-in: Unity's RuntimePlatform, the members the game names.
namespace UnityEngine
{
    public enum RuntimePlatform
    {
        WindowsEditor,
        IPhonePlayer,
        Android
    }
}
