// NGUI stand-in: UITexture, the members the game calls. Nothing is drawn.
using UnityEngine;

public class UITexture : UIWidget
{
    public Texture mainTexture;

    public override void MakePixelPerfect()
    {
        if (mainTexture != null)
        {
            width = mainTexture.width;
            height = mainTexture.height;
        }
    }
}
