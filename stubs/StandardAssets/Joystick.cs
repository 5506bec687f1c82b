// Stand-in for the Standard Assets mobile Joystick (with the game's additions): no touch tracking; whoever drives the player writes `position`.
using UnityEngine;

public class Joystick : MonoBehaviour
{
    // A field, not a property: callers assign position.x and position.y.
    public Vector2 position;

    public void ResetJoystick()
    {
        position = Vector2.zero;
    }

    // Called after the joystick's GUITexture is moved under the finger; nothing is tracked here, so nothing to re-centre.
    public void JoystickAdjust()
    {
    }
}
