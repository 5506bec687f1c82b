// NGUI stand-in: UILabel, the members the game calls. Nothing is drawn; the text is kept.
using UnityEngine;

public class UILabel : UIWidget
{
    public string text = "";

    public string GetUrlAtPosition(Vector3 worldPos)
    {
        return null;
    }
}
