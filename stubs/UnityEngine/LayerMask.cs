// Engine stand-in: Unity's LayerMask.
namespace UnityEngine
{
    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask)
        {
            return mask.value;
        }
    }
}
