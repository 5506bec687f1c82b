/*
 * Enemy for the hostage rescue mode. Besides fighting and searching, it can go to a hostage and
 * guard it. Once it has done so, losing sight of the player sends it back to the hostage instead
 * of searching. Kills and headshots are counted in HostageRescueModeManager.
 */
using UnityEngine;

public class TerroristForResuedHostage : Terrorist
{
	/// <summary>
	/// Static, so the hostage list is found once a level and shared by every enemy of this type.
	/// </summary>
	public static GameObject[] hostageObjs;	
	private Transform hostageTran;
	/// <summary>
	/// Set once the enemy has sought or guarded a hostage, and never cleared.
	/// </summary>
	private bool bNursedHostage;
	
	protected override void PlayFightingAi(){
		
		// Here stances 0 and 3 hold position on the 5.5 to 10.5 second timer, while stances 1 and
		// 2 move to destination and reroll on arrival.
		if(tAnimIndex.fStandRunWalkOrCrouchShoot==0 || tAnimIndex.fStandRunWalkOrCrouchShoot==3){
			man.Stop();
					
			if(starTime==0){
				starTime=Time.time;
				TIMELONG=Random.Range(5.5f,10.5f); 
			}
			if((Time.time-starTime)>=TIMELONG){
				starTime=0;
				tAnimIndex.RandowmStandRunOrWalkShoot();
			}
			
			
		}else{
			man.SetDestination(destination);
			if(Distance2Pos(transform.position,man.destination)<=REACHTARGETDISTANCE){
				man.Stop();
				starTime=0;
				tAnimIndex.RandowmStandRunOrWalkShoot();
				RandomDestination();
			}
		}
		
		if(!CanSeeTarget(towardPlayer)){
			if(bNursedHostage){
				ChangeRoleState(RoleState.SeekHostage);
			}else{
				ChangeRoleState(RoleState.FindingPlayer);
			}
		}else if(TowardTarget(towardPlayer)){
			ShootGun();
		}
	}

	protected override void SeekHostageAi(){
		bNursedHostage=true;
		
		if(hostageObjs==null || hostageObjs.Length==0 || hostageObjs[0]==null){
			hostageObjs=GameObject.FindGameObjectsWithTag("Hostage");
		}
		
		if(hostageObjs!=null){
			// A hostage is picked at random once and kept for this enemy's lifetime.
			if(hostageTran==null)
				hostageTran=hostageObjs[Random.Range(0,hostageObjs.Length)].transform;
			
			destination=hostageTran.position;
		
		man.SetDestination(hostageTran.position);
		
		// Within 1 unit of the hostage, the enemy stops and starts guarding.
		if(Distance2Pos(transform.position,man.destination)<=1){
			man.Stop();
			ChangeRoleState(RoleState.NurseHostage);
		}
		
		// A player visible within 5 units interrupts the approach.
		if(CanSeeTarget(towardPlayer) && Distance2Pos(transform.position,playerObj.position)<=5){
			ChangeRoleState(RoleState.Fighting);
		}
		}
	}

	/// <summary>
	/// Guards until the player is seen, or until the enemy is more than 1 unit from its
	/// destination, which sends it back to the hostage.
	/// </summary>
	protected override void NurseHostage(){
		bNursedHostage=true;
		if(CanSeeTarget(towardPlayer)){
			ChangeRoleState(RoleState.Fighting);
			RandomDestination();
		}else if(Distance2Pos(transform.position,man.destination)>1){
			ChangeRoleState(RoleState.SeekHostage);
		}
	}
	
	/// <summary>
	/// Uses the same damage rule as the base class, with the counters kept in
	/// HostageRescueModeManager.
	/// </summary>
	protected override void Killed(bool bHitHead){
		if(bHitHead)
			blood-=2*GameR.weaponManager.GetCurSelectWeapon().attackPower*defense;
		else
			blood-=GameR.weaponManager.GetCurSelectWeapon().attackPower*defense;
		
		
		if(blood>0){
			
				QDT.qdt.showEnemyBlood(0.01f*blood);
			GameSoundResPlayR.gameSoundResPlayR.PlayHit();
		}else{
			RoleDIe();
			blood=0;
			if(bHitHead){
				QDT.qdt.ShowHeadShot();				
				HostageRescueModeManager.headshots++;
				GameSoundResPlayR.gameSoundResPlayR.PlayNiceSound();
			}
			HostageRescueModeManager.killedCount++;
			QDT.qdt.showEnemyBlood(0);
			this.gameObject.tag="GangstersDeath";
			man.Stop();
			if(man){
				Destroy(man);
				man=null;	
			}
			GameSoundResPlayR.gameSoundResPlayR.PlayGDie();
			ChangeRoleState(RoleState.Die);
			HostageRescueModeManager.hostageRescueModeManager.CheckQGangsters();
			
		}
	}
}
