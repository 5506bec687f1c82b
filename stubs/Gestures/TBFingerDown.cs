// Stand-in for the FingerGestures toolbox script TBFingerDown: when a finger goes down on this object (the
// start's press), it sends its message to messageTarget (this object if none).
using UnityEngine;

public class TBFingerDown : MonoBehaviour
{
    public GameObject messageTarget;
    public string message = "OnFingerDown";

    void OnPress(bool pressed)
    {
        if (pressed)
            (messageTarget != null ? messageTarget : gameObject).SendMessage(message, SendMessageOptions.DontRequireReceiver);
    }
}
