// NGUI stand-in: UIPanel, the members the game calls: alpha and the clip rectangle (centre x, y, width, height).
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public float alpha = 1f;
    public Vector4 clipRange;
    public Vector2 clipOffset;
}
