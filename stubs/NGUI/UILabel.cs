// NGUI stand-in: UILabel, the members the game calls. Nothing is drawn; the text is kept. For
// GetUrlAtPosition the printed text (the text without its [url=...] and [/url] tags) lies on one line
// of equal-width characters across the label's width, centred on its position.
using UnityEngine;

public class UILabel : UIWidget
{
    public string text = "";

    public string GetUrlAtPosition(Vector3 worldPos)
    {
        int printed = 0;
        for (int i = 0; i < text.Length; i = Next(i))
            if (text[i] != '[' || Next(i) == i + 1)
                printed++;
        if (printed == 0)
            return null;
        int index = (int)System.Math.Floor((worldPos.x - transform.position.x + width * 0.5f) * printed / width);
        string url = null;
        for (int i = 0; i < text.Length; i = Next(i))
        {
            if (string.CompareOrdinal(text, i, "[url=", 0, 5) == 0 && Next(i) > i + 1)
                url = text.Substring(i + 5, Next(i) - i - 6);
            else if (string.CompareOrdinal(text, i, "[/url]", 0, 6) == 0)
                url = null;
            else if (index-- == 0)
                return url;
        }
        return null;
    }

    // The index after the tag or character at i.
    int Next(int i)
    {
        if (string.CompareOrdinal(text, i, "[/url]", 0, 6) == 0)
            return i + 6;
        if (string.CompareOrdinal(text, i, "[url=", 0, 5) == 0 && text.IndexOf(']', i) > 0)
            return text.IndexOf(']', i) + 1;
        return i + 1;
    }
}
