/*
 * A gunman: waits in ambush, then fights by calling ShootGun, which subclasses override; reloads
 * when the clip is empty. In sniper mode its death counts for GangsterManagerS.
 */
using UnityEngine;

public class GangsterQ : RoleImp {

	public ParticleSystem fireEffectParticleSystem;

	protected float bulletsPerClip = 30f;

	void Start () {
		StartRole ();
		AddAnimName (RoleAnim.IdleAnim, "idle");
		AddAnimName (RoleAnim.WalkAnim, "walk");
		AddAnimName (RoleAnim.ShootAnim, "shoot");
		AddAnimName (RoleAnim.DieAnim, "death");
		SetWalkSpeed (1.7f);
		SetRunSpeed (4f);
		AnimAddOk ();
	}

	void LateUpdate () {
		if (GameR.gameState == GameState.GAMEPLAY) {
			if (roleState == RoleState.Reload) {
				// The reload takes two seconds, then the clip is full again.
				if (starTime == 0)
					starTime = Time.time;
				if (Time.time - starTime >= 2f) {
					bulletsPerClip = 30f;
					ChangeRoleState (RoleState.Fighting);
				}
			}
			UpdateRole ();
		} else if (man != null) {
			man.Stop ();
		}
	}

	// Waits a few seconds before it opens fire on the player it sees.
	protected override void PlayIdleAi () {
		if (starTime == 0) {
			starTime = Time.time;
			TIMELONG = Random.Range (3f, 6f);
		}
		if (Time.time - starTime >= TIMELONG && CanSeeTarget (towardPlayer))
			ChangeRoleState (RoleState.Fighting);
	}

	// Out of sight it stops firing and goes looking for the player.
	protected override void PlayFightingAi () {
		if (!CanSeeTarget (towardPlayer)) {
			ChangeRoleState (RoleState.FindingPlayer);
			return;
		}
		TowardTarget (towardPlayer);
		ShootGun ();
	}

	protected override void PlayFindingPlayerAi () {
		man.SetDestination (playerObj.position);
		if (CanSeeTarget (towardPlayer))
			ChangeRoleState (RoleState.Fighting);
	}

	protected virtual void ShootGun () {}

	protected override void Killed (bool bHitHead) {
		if (bHitHead)
			blood -= 2.0f * GameR.weaponManager.GetCurSelectWeapon ().attackPower * defense;
		else
			blood -= GameR.weaponManager.GetCurSelectWeapon ().attackPower * defense;

		if (blood > 0) {
			QDT.qdt.showEnemyBlood (blood / fullBlood);
			// A hit gives the ambush away: it fires back after its attack interval.
			if (roleState == RoleState.Idle) {
				ChangeRoleState (RoleState.Fighting);
				beginAttackTime = Time.time;
			}
			return;
		}

		RoleDIe ();
		ChangeRoleState (RoleState.Die);
		blood = 0;
		if (bHitHead) {
			QDT.qdt.ShowHeadShot ();
			GangsterManagerS.headshots++;
			GameSoundResPlayR.gameSoundResPlayR.PlayNiceSound ();
		}
		QDT.qdt.showEnemyBlood (0);
		gameObject.tag = "GangstersDeath";
		if (man) {
			man.Stop ();
			Destroy (man);
			man = null;
		}
		GangsterManagerS.gCountKilled_DefaultMode++;
		GangsterManagerS.gangsterManagerScript.CheckGangsters ();
	}
}
