// Engine stand-in: Unity's TerrainData, a height map.
namespace UnityEngine
{
    public class TerrainData : Object
    {
        /// <summary>
        /// Stays 0 by 0 because nothing here sizes it, so any nonempty GetHeights or SetHeights
        /// region throws; Unity's terrain data has a height map resolution.
        /// </summary>
        float[,] heights = new float[0, 0];

        public float[,] GetHeights(int xBase, int yBase, int width, int height)
        {
            float[,] part = new float[height, width];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    part[y, x] = heights[yBase + y, xBase + x];
            return part;
        }

        public void SetHeights(int xBase, int yBase, float[,] part)
        {
            for (int y = 0; y < part.GetLength(0); y++)
                for (int x = 0; x < part.GetLength(1); x++)
                    heights[yBase + y, xBase + x] = part[y, x];
        }
    }
}
