// Stand-in for the FingerGestures toolbox script TBFingerUp: when a finger is lifted from this object (the
// start's release), it sends its message to messageTarget (this object if none).
using UnityEngine;

public class TBFingerUp : MonoBehaviour
{
    public GameObject messageTarget;
    public string message = "OnFingerUp";

    void OnPress(bool pressed)
    {
        if (!pressed)
            (messageTarget != null ? messageTarget : gameObject).SendMessage(message, SendMessageOptions.DontRequireReceiver);
    }
}
