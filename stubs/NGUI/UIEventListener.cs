// NGUI stand-in: UIEventListener, the members the game calls. It hands the OnClick, OnDrag, OnDragStart
// and OnDragEnd messages its GameObject receives to the delegates set on it.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);

    public VoidDelegate onClick;
    public VoidDelegate onDragStart;
    public VectorDelegate onDrag;
    public VoidDelegate onDragEnd;

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null)
            listener = go.AddComponent<UIEventListener>();
        return listener;
    }

    void OnClick()
    {
        if (onClick != null)
            onClick(gameObject);
    }

    void OnDragStart()
    {
        if (onDragStart != null)
            onDragStart(gameObject);
    }

    void OnDrag(Vector2 delta)
    {
        if (onDrag != null)
            onDrag(gameObject, delta);
    }

    void OnDragEnd()
    {
        if (onDragEnd != null)
            onDragEnd(gameObject);
    }
}
