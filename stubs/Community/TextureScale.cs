// Stand-in for the community TextureScale script: Bilinear resamples the texture's pixels (a blank texture
// stays blank) to the new size.
using UnityEngine;

public class TextureScale
{
    public static void Bilinear(Texture2D tex, int newWidth, int newHeight)
    {
        Color[] scaled = new Color[newWidth * newHeight];
        if (tex.pixels != null && tex.width > 0 && tex.height > 0)
        {
            // The step maps the last pixel onto the last pixel (width 4 to 7 gives 3 / 6 = 0.5),
            // unlike the community script's (width - 1) / newWidth.
            float xRatio = newWidth > 1 ? (tex.width - 1f) / (newWidth - 1) : 0f;
            float yRatio = newHeight > 1 ? (tex.height - 1f) / (newHeight - 1) : 0f;
            for (int y = 0; y < newHeight; y++)
            {
                int y0 = (int)(y * yRatio);
                int y1 = System.Math.Min(y0 + 1, tex.height - 1);
                float fy = y * yRatio - y0;
                for (int x = 0; x < newWidth; x++)
                {
                    int x0 = (int)(x * xRatio);
                    int x1 = System.Math.Min(x0 + 1, tex.width - 1);
                    float fx = x * xRatio - x0;
                    Color top = Color.Lerp(tex.pixels[y0 * tex.width + x0], tex.pixels[y0 * tex.width + x1], fx);
                    Color bottom = Color.Lerp(tex.pixels[y1 * tex.width + x0], tex.pixels[y1 * tex.width + x1], fx);
                    scaled[y * newWidth + x] = Color.Lerp(top, bottom, fy);
                }
            }
        }
        tex.width = newWidth;
        tex.height = newHeight;
        tex.pixels = scaled;
    }
}
