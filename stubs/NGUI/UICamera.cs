// NGUI stand-in: UICamera, the members the game calls: where the last touch or click hit the scene.
// The start sets them when it feeds a touch.
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public static Vector3 lastWorldPosition;
    public static RaycastHit lastHit;
}
