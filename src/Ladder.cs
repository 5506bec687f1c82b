/*
 * Lets the player climb while inside a ladder trigger: each physics step the player stays in it
 * the walker is flagged as climbing, and leaving clears the flags.
 */
using UnityEngine;

public class Ladder : MonoBehaviour
{
    private GameObject playerObj;
    public bool playClimbingAudio = true;
    void Start()
    {
        // The player object comes from the main camera's CameraKick, so that must exist by Start.
        playerObj = Camera.main.transform.GetComponent<CameraKick>().playerObj;
    }
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            FPSRigidBodyWalker tempWalker = playerObj.GetComponent<FPSRigidBodyWalker>();
            FPSPlayer temp = playerObj.GetComponent<FPSPlayer>();
            tempWalker.climbing = true;

            if (!playClimbingAudio)
            {
                tempWalker.noClimbingSfx = true;
            }
            // Standing still on the ladder with crouch set in the UI clears the walker's crouch
            // state.
            if (Mathf.Abs(tempWalker.inputY) < 0.1f && PlayUI.playUIScript.bCrouch) 
            {
                tempWalker.crouchState = false;
            }

        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            FPSRigidBodyWalker tempWalker = playerObj.GetComponent<FPSRigidBodyWalker>();

            tempWalker.climbing = false;
            // Landing handling is held off for 0.25 seconds after leaving the ladder.
            tempWalker.landStartTime = Time.time + 0.25f;
            tempWalker.jumpBtn = false;
            tempWalker.noClimbingSfx = false;
        }
    }
}
