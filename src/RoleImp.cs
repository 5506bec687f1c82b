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
	private Animation anim;

	protected void AddAnimName (RoleAnim roleAnim, string animName) {
		animNames[roleAnim] = animName;
	}

	protected void AnimAddOk () {
		anim = GetComponent<Animation> ();
		foreach (KeyValuePair<RoleAnim, string> pair in animNames) {
			bool loop = pair.Key == RoleAnim.IdleAnim || pair.Key == RoleAnim.WalkAnim;
			anim[pair.Value].wrapMode = loop ? WrapMode.Loop : WrapMode.Once;
		}
	}

	protected override void ChangeRoleState (RoleState state) {
		base.ChangeRoleState (state);
		curAnim = null;
	}

	// Plays the clip of the current state (curAnim null means none yet) and, as the clips' events
	// would, hands on the end of an attack or a hit reaction.
	void Update () {
		if (anim == null || GameR.gameState != GameState.GAMEPLAY)
			return;
		if (curAnim == null) {
			PlayStateAnim ();
		} else if (!anim.IsPlaying (curAnim)) {
			if (curAnim == AnimName (RoleAnim.ShootAnim)) {
				if (roleState == RoleState.Fighting)
					SendMessage ("ApplyDamagePlayer", SendMessageOptions.DontRequireReceiver);
				else if (roleState == RoleState.FightingDestroyObj)
					SendMessage ("ApplyDamageCrystal", SendMessageOptions.DontRequireReceiver);
				SendMessage ("ZombieAttackSound", SendMessageOptions.DontRequireReceiver);
				curAnim = null;
			} else if (curAnim == AnimName (RoleAnim.HitedAnim)) {
				SendMessage ("HitedComplete", SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	void PlayStateAnim () {
		RoleAnim roleAnim;
		float speed = walkSpeed;
		switch (roleState) {
		case RoleState.Hide:
		case RoleState.RandomWalk:
		case RoleState.FindingDestroyObj:
		case RoleState.FindingEggObj:
			roleAnim = RoleAnim.WalkAnim;
			break;
		case RoleState.FindingPlayer:
			roleAnim = RoleAnim.WalkAnim;
			speed = runSpeed;
			break;
		case RoleState.Fighting:
		case RoleState.FightingDestroyObj:
		case RoleState.FightingEggObj:
			roleAnim = RoleAnim.ShootAnim;
			break;
		case RoleState.Hited:
			roleAnim = RoleAnim.HitedAnim;
			break;
		case RoleState.Die:
			roleAnim = RoleAnim.DieAnim;
			break;
		default:
			roleAnim = RoleAnim.IdleAnim;
			break;
		}
		if (man != null) {
			if (roleAnim == RoleAnim.WalkAnim)
				man.speed = speed;
			else
				man.Stop ();
		}
		string animName = AnimName (roleAnim);
		if (animName != null) {
			anim.Play (animName);
			curAnim = animName;
		}
	}

	string AnimName (RoleAnim roleAnim) {
		string animName;
		return animNames.TryGetValue (roleAnim, out animName) ? animName : null;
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
