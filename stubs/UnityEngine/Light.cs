// Engine stand-in: Unity's Light, the members the game calls.
namespace UnityEngine
{
    public class Light : Behaviour
    {
    }
}
