// Stand-in for the community TextureScale script: the engine's Texture2D keeps no pixels, so a resize only sets the new size.
using UnityEngine;

public class TextureScale
{
    public static void Bilinear(Texture2D tex, int newWidth, int newHeight)
    {
        tex.width = newWidth;
        tex.height = newHeight;
    }
}
