// Stand-in for the first-person controller asset's FPSRigidBodyWalker: only the state fields src reads and writes (the game moves the player itself, in PlayerRManager).
using UnityEngine;

public class FPSRigidBodyWalker : MonoBehaviour
{
    public float inputX;
    public float inputY;
    public bool canRun;
    public bool cancelSprint;
    public float sprintStopTime;
    public bool climbing;
    public bool noClimbingSfx;
    public bool lowerGunForClimb;
    public bool crouchState;
    public bool jumpBtn;
    public float landStartTime;
    public bool holdingBreath;
    public bool drowning;
    public float playerHeightMod;
}
