// NGUI stand-in: UIDragDropItem, the members the game uses. The item follows OnDrag deltas; on OnDragEnd
// it is released over the object UICamera.lastHit hit (or none). Released over nothing in particular,
// it goes back where its drag began.
using UnityEngine;

public class UIDragDropItem : MonoBehaviour
{
    bool dragging;
    Transform startParent;
    Vector3 startPosition;

    void OnDragStart()
    {
        dragging = true;
        startParent = transform.parent;
        startPosition = transform.localPosition;
    }

    void OnDrag(Vector2 delta)
    {
        transform.localPosition += new Vector3(delta.x, delta.y, 0f);
    }

    void OnDragEnd()
    {
        if (!dragging)
            return;
        dragging = false;
        Collider hit = UICamera.lastHit.collider;
        OnDragDropRelease(hit != null ? hit.gameObject : null);
    }

    protected virtual void OnDragDropRelease(GameObject surface)
    {
        if (startParent != null)
            transform.parent = startParent;
        transform.localPosition = startPosition;
    }
}
