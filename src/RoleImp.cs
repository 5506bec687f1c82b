/*
 * An enemy driven by named Animation clips (the zombies and gunmen): the clip of each RoleAnim,
 * the walk and run speeds, and the reach test. Each state plays its clip; attacks land on the clip's beat.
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
	private float attackTime;

	protected void AddAnimName (RoleAnim roleAnim, string animName) {
		animNames[roleAnim] = animName;
	}

	// The hit and death clips play once, the others loop.
	protected void AnimAddOk () {
		anim = GetComponent<Animation> ();
		foreach (KeyValuePair<RoleAnim, string> a in animNames) {
			if (anim.GetClip (a.Value) == null)
				Debug.Log ("no clip " + a.Value);
			else if (a.Key == RoleAnim.HitedAnim || a.Key == RoleAnim.DieAnim)
				anim[a.Value].wrapMode = WrapMode.Once;
			else
				anim[a.Value].wrapMode = WrapMode.Loop;
		}
	}

	protected override void ChangeRoleState (RoleState state) {
		base.ChangeRoleState (state);
		curAnim = null;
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

	// Starts the clip of a new state; an attack hits the player (with the hit chance) or the target object once
	// every attackTimeInterval; the hit reaction ends with its clip.
	void Update () {
		if (anim == null || (GameR.gameState != GameState.GAMEPLAY && !GameR.gameManager.bGameOver))
			return;
		if (curAnim == null)
			PlayStateAnim ();

		switch (roleState) {
		case RoleState.Fighting:
		case RoleState.FightingDestroyObj:
			if (Time.time - attackTime >= attackTimeInterval) {
				attackTime = Time.time;
				SendMessage ("ZombieAttackSound", SendMessageOptions.DontRequireReceiver);
				if (roleState == RoleState.FightingDestroyObj)
					SendMessage ("ApplyDamageCrystal", SendMessageOptions.DontRequireReceiver);
				else if (Random.value <= hitPlayRandom)
					SendMessage ("ApplyDamagePlayer", SendMessageOptions.DontRequireReceiver);
			}
			break;
		case RoleState.Hited:
			if (!anim.IsPlaying (curAnim))
				SendMessage ("HitedComplete", SendMessageOptions.DontRequireReceiver);
			break;
		}
	}

	// Walking states walk, the chase runs, the others stand.
	private void PlayStateAnim () {
		RoleAnim roleAnim = RoleAnim.WalkAnim;
		float speed = walkSpeed;
		switch (roleState) {
		case RoleState.Idle:
		case RoleState.ReadyFight:
			roleAnim = RoleAnim.IdleAnim;
			speed = 0;
			break;
		case RoleState.Fighting:
		case RoleState.FightingDestroyObj:
		case RoleState.FightingEggObj:
			roleAnim = RoleAnim.ShootAnim;
			speed = 0;
			attackTime = Time.time;
			break;
		case RoleState.Hited:
			roleAnim = RoleAnim.HitedAnim;
			speed = 0;
			break;
		case RoleState.Die:
			roleAnim = RoleAnim.DieAnim;
			speed = 0;
			break;
		case RoleState.FindingPlayer:
			speed = runSpeed;
			break;
		}
		if (man != null) {
			if (speed > 0)
				man.speed = speed;
			else
				man.Stop ();
		}
		string animName;
		if (animNames.TryGetValue (roleAnim, out animName)) {
			anim.Play (animName);
			curAnim = animName;
		} else {
			curAnim = "";
		}
	}
}
