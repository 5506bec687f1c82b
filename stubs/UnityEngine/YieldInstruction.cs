// Engine stand-in: Unity's YieldInstruction, the base of what a coroutine may wait for.
namespace UnityEngine
{
    public class YieldInstruction
    {
    }
}
