/*
 * Fires on a fixed interval, hitting the player with chance hitPlayRandom, and switches to reload
 * once the clip is empty.
 */
using System;
using UnityEngine;

public class GangsterSniperQ : GangsterQ
{
	protected override void ShootGun()
	{
		if (Time.time - beginAttackTime >= attackTimeInterval)
		{
			fireEffectParticleSystem.Play();
			if (UnityEngine.Random.value <= hitPlayRandom && playerObj)
			{
				playerObj.SendMessage("ApplyDamage", attackforce, SendMessageOptions.DontRequireReceiver);
			}
			bulletsPerClip--;
			beginAttackTime = Time.time;
			SendMessage("JujiShootSound");
		}
		if (bulletsPerClip <= 0f)
		{
			ChangeRoleState(RoleState.Reload);
			// Zeroed so the first shot after reloading is not held back by the interval.
			beginAttackTime = 0f;
			SendMessage("JujiClipSound");
		}
	}
}
