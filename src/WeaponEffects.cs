/*
 * Spawns an impact effect where a raycast shot lands and, for surfaces other than the two body
 * tags, plays a random impact clip at that point. ImpactEffects forwards to ImpactEffects2, which
 * reads the firing weapon from the PlayerWeapons found under weaponObj to choose the clip volume.
 */
using UnityEngine;

public class WeaponEffects : MonoBehaviour{
		
	/// <summary>
	/// Hidden in the Inspector, so it must be assigned from code before any impact call;
	/// ImpactEffects2 searches its children for PlayerWeapons.
	/// </summary>
	[HideInInspector]
	public GameObject weaponObj;
	
	private GameObject markObj;
	
	public AudioClip[] defaultImpactSounds;
	public AudioClip[] metalImpactSounds;
	public AudioClip[] woodImpactSounds;
	public AudioClip[] waterImpactSounds;
	public AudioClip[] glassImpactSounds;
	public AudioClip[] fleshImpactSounds;
	
	public AudioClip[] defaultImpactSoundsMelee;
	public AudioClip[] metalImpactSoundsMelee;
	public AudioClip[] woodImpactSoundsMelee;
	public AudioClip[] fleshImpactSoundsMelee;

	private AudioClip hitSound;
	
	public GameObject hitEffect;
	public GameObject bloodEffect;

	public GameObject brickEffect;
	public GameObject metalEffect;
	public GameObject woodEffect;
	public GameObject concreteEffect;
	public GameObject sandEffect;
	/// <summary>
	/// Overwritten on every non-body hit, so it only holds the volume of the last one.
	/// </summary>
	float hitVolumeAmt = 1.0f;
	
	public void ImpactEffects2(RaycastHit hit){
		
		PlayerWeapons playerWeapons = weaponObj.GetComponentInChildren<PlayerWeapons>();
		// The weapon is read as weaponOrder[currentWeapon] at the moment of the hit, so its
		// WeaponBehavior settings decide the volume.
		WeaponBehavior weaponBehavior = playerWeapons.weaponOrder[playerWeapons.currentWeapon].GetComponent<WeaponBehavior>();
		
		string hitTag = hit.collider.gameObject.tag;
		switch(hitTag){
			case "GangsterBody":
			case "GangsterHead":
				// Body and head hits get only the blood effect, turned to face along the surface
				// normal, and play no sound.
				Instantiate(bloodEffect,hit.point, Quaternion.LookRotation(hit.normal));
				break;
			default:
				Instantiate(hitEffect,hit.point,Quaternion.LookRotation(hit.normal));
			
				// Random.Range with ints excludes the upper bound, giving 0 to Length-1, so the
				// array must hold at least one clip.
				hitSound = defaultImpactSounds[Random.Range(0,defaultImpactSounds.Length)];
			
				// Checked in order: more than one projectile gives 0.35, otherwise a
				// non-semi-automatic weapon gives 0.8, otherwise 1.0. For example, projectileCount
				// 6 plays at 0.35 even when semiAuto is false.
				if(weaponBehavior.projectileCount > 1){
					hitVolumeAmt = 0.35f;
				}else if(weaponBehavior.semiAuto == false){
					hitVolumeAmt = 0.8f;
				}else{
					hitVolumeAmt = 1.0f;
				}
	            AudioSource.PlayClipAtPoint(hitSound, hit.point,hitVolumeAmt);
				break;
		}

	}
	
	public void ImpactEffects(RaycastHit hit){
		ImpactEffects2(hit);
	}
	
	
	public void BulletMarks(RaycastHit hit){

	}

	public void BulletTracers(Vector3 direction, Transform MuzzleFlashTransform, bool submerged){

	}
}
