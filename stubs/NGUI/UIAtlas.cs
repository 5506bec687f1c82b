// NGUI stand-in: UIAtlas, a named list of sprite sizes. No art: a sprite it does not list is taken as a
// blank 100 x 100 one and listed from then on.
using System.Collections.Generic;

public class UIAtlas : UnityEngine.Object
{
    readonly List<UISpriteData> spriteList = new List<UISpriteData>();

    public UISpriteData GetSprite(string name)
    {
        if (string.IsNullOrEmpty(name))
            return null;
        foreach (UISpriteData s in spriteList)
            if (s.name == name)
                return s;
        UISpriteData blank = new UISpriteData { name = name, width = 100, height = 100 };
        spriteList.Add(blank);
        return blank;
    }
}
