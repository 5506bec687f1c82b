/*
 * A gunman: fights by calling ShootGun, which subclasses override.
 */
using UnityEngine;

public class GangsterQ : RoleImp {

	public ParticleSystem fireEffectParticleSystem;

	protected float bulletsPerClip = 30f;

	protected virtual void ShootGun () {}
}
