// Engine stand-in: Unity's Renderer, the members the game calls.
namespace UnityEngine
{
    public class Renderer : Component
    {
    }
}
