/*
 * An enemy driven by named Animation clips (the zombies and gunmen): the clip of each RoleAnim,
 * the walk and run speeds, and the reach test.
 */
using System.Collections.Generic;
using UnityEngine;

public class RoleImp : RoleI {

	protected const float NEARDISTANCE = 2f;

	public Transform headObj;

	protected string curAnim;
	protected float walkSpeed;
	protected float runSpeed;

	private Dictionary<RoleAnim, string> animNames = new Dictionary<RoleAnim, string> ();

	protected void AddAnimName (RoleAnim roleAnim, string animName) {
		animNames[roleAnim] = animName;
	}

	protected void AnimAddOk () {
	}

	protected void SetWalkSpeed (float speed) {
		walkSpeed = speed;
	}

	protected void SetRunSpeed (float speed) {
		runSpeed = speed;
	}

	protected bool NearTarget (Transform target) {
		return NearTarget (target, NEARDISTANCE);
	}

	protected bool NearTarget (Transform target, float distance) {
		return target != null && Distance2Pos (transform.position, target.position) <= distance;
	}
}
