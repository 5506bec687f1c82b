// Engine stand-in: Unity's Material.
namespace UnityEngine
{
    public class Material : Object
    {
        public Color color = Color.white;
    }
}
