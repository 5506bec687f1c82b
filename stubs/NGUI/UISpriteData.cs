// NGUI stand-in: UISpriteData, one sprite's name and pixel size in an atlas.
public class UISpriteData
{
    public string name;
    public int width;
    public int height;
}
