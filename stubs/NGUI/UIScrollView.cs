// NGUI stand-in: UIScrollView, the members the game calls. ResetPosition scrolls back to where the view started.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    bool placed;
    Vector3 startPosition;
    Vector2 startOffset;

    void Awake()
    {
        Remember();
    }

    void Remember()
    {
        if (placed)
            return;
        placed = true;
        startPosition = transform.localPosition;
        UIPanel panel = GetComponent<UIPanel>();
        if (panel != null)
            startOffset = panel.clipOffset;
    }

    public void ResetPosition()
    {
        Remember();
        transform.localPosition = startPosition;
        UIPanel panel = GetComponent<UIPanel>();
        if (panel != null)
            panel.clipOffset = startOffset;
    }
}
