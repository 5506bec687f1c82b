// NGUI stand-in: UIWidget, the base of labels, sprites and textures, with the members the game calls.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
    public int width = 100;
    public int height = 100;

    public float alpha
    {
        get { return color.a; }
        set { color.a = value; }
    }

    public Vector2 localSize
    {
        get { return new Vector2(width, height); }
    }

    public virtual void MakePixelPerfect()
    {
    }
}
