// Engine stand-in: Unity's Terrain; the scenes here have none.
namespace UnityEngine
{
    public class Terrain : Behaviour
    {
        public static Terrain activeTerrain;
        public TerrainData terrainData;
    }
}
