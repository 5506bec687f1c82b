/*
 * Enemy gunman whose per-state AI hooks choose targets and switch RoleState. Each frame,
 * UpdateAnim turns the current state into a TLocomotion animation request and a navigation agent
 * speed and destination. A TAnimIndex holds its rolled walk/run and firing stance choices, and
 * shooting spends a 30-round clip until TLocomotion reports that the reload clip has finished.
 * Hits from the player's current weapon lower its blood, and a kill updates the gangster mode's
 * counters.
 */
using UnityEngine;

public class Terrorist : RoleI {

	//敌人类型
	public GType gtType;
	//子弹减少
	protected float bulletsPerClip = 30;
	//动画状态
	protected TAnimIndex tAnimIndex=new TAnimIndex();
	public Vector3 target =new Vector3(0,0,0);
	private Vector3 preCorner=Vector3.zero*100000 ;
	private Quaternion toQ=Quaternion.identity;
	/// <summary>
	/// Offset from the transform to body height, used as the gun origin when the aim ratio is
	/// computed.
	/// </summary>
	private Vector3 gBodyH=new Vector3(0,1.129618f,0);
	
	//遇到敌人之后的动画
	private TLocomotion tLocomotion; 
	public ParticleSystem fireEffectParticleSystem;
	protected Animator animator;
	
	
	/// <summary>
	/// TLocomotion needs the Animator, so it is created only after the Animator is fetched.
	/// </summary>
	void Start(){
		StartRole();
		animator=GetComponent<Animator>();
		tLocomotion=new TLocomotion(animator,this);
	}
	
	
	void LateUpdate(){
		// AI and animation run only during play. Fighting sets angularSpeed to zero so the agent
		// does not turn the body while shooting. Other states allow turns of 360 degrees per
		// second.
		if(GameR.gameState==GameState.PLAY){
			UpdateRole();
			
			if(roleState!=RoleState.Die){
				if(roleState==RoleState.Fighting){
					man.angularSpeed=0;
				}else{
					man.angularSpeed=360f;
				}
			}
			
			UpdateAnim();
		}else if(GameR.gameManager.bGameOver){
			if(roleState!=RoleState.Die && roleState!=RoleState.RandomWalk){
				ChangeRoleState(RoleState.RandomWalk);
			}
			
 			UpdateAnim();
		}else{
			// The agent is destroyed on death, so it is checked before being stopped.
			if(man)
				man.Stop();
		}
		
		
		
		
	}
	
	/// <summary>
	/// Maps the role state to an animation, an agent speed and a destination. Walking uses 1.7,
	/// running uses 3.5 or 3.7, and idle-like states stop the agent.
	/// </summary>
	private void UpdateAnim(){


		switch (roleState) {
		case RoleState.ReadyFight:
			break;

		case RoleState.FightingDestroyObj:
			break;

		case RoleState.FightingEggObj:
			break;

		case RoleState.FindingDestroyObj:
		
			break;

		case RoleState.FindingEggObj:

			break;

		case RoleState.Hited:

			break;

		case RoleState.Idle:
		case RoleState.Hide:
			tLocomotion.DoIdle();			
			man.Stop();
			break;
		case RoleState.RandomWalk:
			if(tAnimIndex.fRandowmWalk==0){
				tLocomotion.DoWalk();
				man.speed=1.7f;
			}else{
				tLocomotion.DoRun();
				man.speed=3.5f;
			}
			
			man.SetDestination(destination);
			break; 
		case RoleState.Fighting:
			// ShootGun is also called from PlayFightingAi, but its shot interval allows only one
			// shot per interval.
			if(CanSeeTarget(towardPlayer) && TowardTarget(towardPlayer)){
				if(ShootGun()){}
			}
			
			Vector3 v=towardPlayer.position;
			// The aim ratio is the height of the body above the player divided by the
			// straight-line distance to the player. For example, a body at y 1.13 and a player at
			// y 0.13 five units away give 1/5 = 0.2, which feeds the fShoot blend.
			float jj=0-v.y;
			float hh=jj+(transform.position+gBodyH).y;
			float gg=Vector3.Distance(towardPlayer.position, transform.position+gBodyH);
			float wargdi=hh/gg; 
			
			// Stances 0 and 1 shoot in place. Stances 2 and 3 shoot while walking or running
			// toward destination.
			switch((int)tAnimIndex.fStandRunWalkOrCrouchShoot){
				case 0:
					tLocomotion.DoShoot(wargdi);	
					man.Stop();
					break;
				case 1:
					tLocomotion.DoCrouchShoot(wargdi);
					man.Stop();
					break;

				case 2:
					tLocomotion.DoWalkShoot(wargdi);
					man.speed=1.7f;
					man.SetDestination(destination);
					break;

				case 3:
					tLocomotion.DoRunShoot(wargdi);
					man.speed=3.7f;
					man.SetDestination(destination);
					break;
			}
			
			break;

		case RoleState.FindingPlayer:
			if(tAnimIndex.fFindingPlayer==0){
				tLocomotion.DoWalk();
				man.speed=1.7f;
			}else{
				tLocomotion.DoRun();
				man.speed=3.5f;
			}
			break;

		case RoleState.Reload:
			tLocomotion.DoReload();
			man.Stop();
			break;

		case RoleState.Die:
			tLocomotion.DoDie(tAnimIndex.fDie);
			// Destroying and nulling the agent makes later frames skip it, so the body stays where
			// it fell.
			if(man){
				man.Stop();
				Destroy(man);
				man=null;
			}
			break;

		case RoleState.SeekHostage:
			if(tAnimIndex.fRandowmWalk==0){
				tLocomotion.DoWalk();
				man.speed=1.7f;
			}else{
				tLocomotion.DoRun();
				man.speed=3.5f;
			}
			man.SetDestination(destination);
			break;

		case RoleState.NurseHostage:
			
			tLocomotion.DoIdle();
			man.Stop();
			break;
		}

	}
	
	/// <summary>
	/// If the player is visible, the enemy fights when within 5 units and picks a new random
	/// destination. Otherwise it goes to hide at a random hide point.
	/// </summary>
	protected override void PlayIdleAi(){
		if(CanSeeTarget(towardPlayer)){
			if(Distance2Pos(transform.position,playerObj.position)<=5){
				ChangeRoleState(RoleState.Fighting);
			}
			RandomDestination();
		}else{
			ChangeRoleState(RoleState.Hide);
			destination=hidePoints[Random.Range(0,hidePoints.Length)].transform.position;
		}
	}

	protected override void PlayHideAi(){
		man.SetDestination(destination);
		// Reaching the hide point switches to waiting in ReadyFight.
		if(Distance2Pos(transform.position,man.destination)<=REACHTARGETDISTANCE){
			ChangeRoleState(RoleState.ReadyFight);
		}
		
		if(NoObstacle()){
			Vector3 ff=transform.TransformDirection(Vector3.forward);
			Vector3 cc=towardPlayer.position-transform.position;
			// A positive dot product means the player is in the half-space in front of the enemy.
			if(Vector3.Dot(ff,cc)>0){
				if(Distance2Pos(transform.position,playerObj.position)<=5){
					ChangeRoleState(RoleState.Fighting);
				}
				
				RandomDestination();
			}
		}
	}

	/// <summary>
	/// Moving stances walk to destination and, on arrival, reroll the stance and pick a new point.
	/// Standing stances hold for a random 5.5 to 10.5 seconds and then reroll. A starTime of zero
	/// means that timer is not running.
	/// </summary>
	protected override void PlayFightingAi(){
		

		if(tAnimIndex.fStandRunWalkOrCrouchShoot==2 || tAnimIndex.fStandRunWalkOrCrouchShoot==3){
			man.SetDestination(destination);
			if(Distance2Pos(transform.position,man.destination)<=REACHTARGETDISTANCE){
				man.Stop();
				starTime=0;
				tAnimIndex.RandowmStandRunOrWalkShoot();
				RandomDestination();
			}
		}else{
			man.Stop();
					
			if(starTime==0){
				starTime=Time.time;
				TIMELONG=Random.Range(5.5f,10.5f); 
			}
			if((Time.time-starTime)>=TIMELONG){
				starTime=0;
				tAnimIndex.RandowmStandRunOrWalkShoot();
			}
		}
		
		
		// Losing sight of the player switches to searching. Otherwise the enemy fires only when
		// TowardTarget reports it is facing the player.
		if(!CanSeeTarget(towardPlayer)){
			ChangeRoleState(RoleState.FindingPlayer); 
		}else if(TowardTarget(towardPlayer)){
			ShootGun();
		}
	}
	
	/// <summary>
	/// Returns true only when a shot is fired. A beginAttackTime of zero starts the interval timer
	/// on the first call.
	/// </summary>
	protected virtual bool ShootGun(){
		if(beginAttackTime==0){
			beginAttackTime=Time.time;
		}
			
		if((Time.time-beginAttackTime)>=attackTimeInterval && bulletsPerClip>0){
				fireEffectParticleSystem.Play();
				
				// With probability hitPlayRandom, the shot damages the player and draws a tracer
				// at them. A miss draws a tracer toward a point jittered up to 0.8 units in x and
				// y.
				if(Random.value<=hitPlayRandom){
					
					if(playerObj){
						playerObj.SendMessage("ApplyDamage",attackforce,SendMessageOptions.DontRequireReceiver);
						
						Instantiate(GamePlayR.gameRes.lineEf,fireEffectParticleSystem.transform.position, Quaternion.LookRotation(-fireEffectParticleSystem.transform.position+towardPlayer.position));
						
					}
				}else{
					Vector3 targetPos=towardPlayer.position;
					targetPos.y+=Random.Range(-0.8f,0.8f);
					targetPos.x+=Random.Range(-0.8f,0.8f);
					

					
					Transform lEf=Instantiate(GamePlayR.gameRes.lineEf,fireEffectParticleSystem.transform.position, Quaternion.LookRotation(-fireEffectParticleSystem.transform.position+targetPos)) as Transform;
					
					
				}
				// The interval restarts from this shot.
				bulletsPerClip-=1;	
				beginAttackTime=Time.time;
				
				// The firing sound is chosen by gun type and sent to components on this object.
				if(gtType==GType.GT47){
					SendMessage("AK47ShootSound");
				}else if(gtType==GType.GTM4){
					SendMessage("M4a1ShootSound");
				}
				return true;
							
		}else if(bulletsPerClip<=0){
			ChangeRoleState(RoleState.Reload);
			
			beginAttackTime=0;
			
			if(gtType==GType.GT47){
					SendMessage("AK47ClipSound");
				}else if(gtType==GType.GTM4){
					SendMessage("M4a1ClipSound");
			}
		}
		return false;
	}
	
	/// <summary>
	/// Holds position until the player is visible within 5 units.
	/// </summary>
	protected override void PlayReadyFightAi(){
		man.Stop();
		if(CanSeeTarget(towardPlayer) && Distance2Pos(transform.position,playerObj.position)<=5){
			ChangeRoleState(RoleState.Fighting);
		}
	} 

	protected override void PlayRandomWalkAi(){
		man.SetDestination(destination);
		// On reaching the patrol point, the enemy rerolls walk or run and picks a new point.
		if(REACHTARGETDISTANCE>=Distance2Pos(transform.position,man.destination)){
			tAnimIndex.RandowmWalk();
			RandomDestination();
		}
		
		if(CanSeeTarget(towardPlayer) && Distance2Pos(transform.position,playerObj.position)<=5){
			ChangeRoleState(RoleState.Fighting);
		}
	}
	
	protected override void PlayFindingPlayerAi(){
			// Every 3 to 5 seconds the search count rises, and the gait and destination are
			// rerolled.
			if(starTime==0){
				starTime=Time.time;
				TIMELONG=Random.Range(3f,5f);
			}
			
			if((Time.time-starTime)>=TIMELONG){
				starTime=0;
				findingPlayerCount++;
				tAnimIndex.RandomFindingPlayer();
				RandomDestination();
			}
			
			// While the player is defusing a bomb or rescuing a hostage, the count is forced to 4
			// and the enemy heads straight for the player. Below 3 it wanders between random
			// points, and from 3 on it heads for the player.
			if(BreakBombModeManager.breakingBomb){
				findingPlayerCount=4;
				man.SetDestination(playerObj.position);
			}else if(HostageRescueModeManager.rescueingHostag){
				findingPlayerCount=4;
				man.SetDestination(playerObj.position);
			}else if(findingPlayerCount<3){
				man.SetDestination(destination);
				if(Distance2Pos(transform.position,man.destination)<=REACHTARGETDISTANCE){
					man.Stop();
					tAnimIndex.RandomFindingPlayer();
					RandomDestination();
				}
			}else{
				man.SetDestination(playerObj.position);
			}
			
			// Spotting the player resets the search count and starts fighting.
			if(CanSeeTarget(towardPlayer)){
				 Debug.Log("CanSeePlayer");
				findingPlayerCount=0;
				ChangeRoleState(RoleState.Fighting);
				RandomDestination();
			}
	}
	
	/// <summary>
	/// Called by TLocomotion when the reload clip finishes. It refills the clip to 30 and resumes
	/// fighting unless the enemy has died.
	/// </summary>
	public override void	ReloadComplete(){
		if(roleState!=RoleState.Die){
			bulletsPerClip=30;
			ChangeRoleState(RoleState.Fighting);
		}
	}
	
	public	void	SetGType(GType gType){
		gtType=gType;
	}
	
	/// <summary>
	/// Damage is the current weapon's attackPower times defense, doubled for headshots. For
	/// example, a power of 20 and a defense of 0.5 remove 10, or 20 for a headshot. The health bar
	/// shows blood times 0.01, so 60 blood shows as 0.6.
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
			// On death, blood is clamped to 0, headshots and kills are counted, and the tag is
			// changed to GangstersDeath. The agent is removed and the Die state is entered before
			// the mode manager checks the remaining gangsters.
			RoleDIe();
			
			blood=0;
			if(bHitHead){
				QDT.qdt.ShowHeadShot();
				GangsterQModeManager.headshots++;
				GameSoundResPlayR.gameSoundResPlayR.PlayNiceSound();
				
			}
			GangsterQModeManager.killedCount++;
			QDT.qdt.showEnemyBlood(0);
			this.gameObject.tag="GangstersDeath";
			
			man.Stop();
			if(man){
				Destroy(man);
				man=null;
			}

			GameSoundResPlayR.gameSoundResPlayR.PlayGDie();
			ChangeRoleState(RoleState.Die);
			GangsterQModeManager.gangsterQModeManager.CheckQGangsters();
			
		}
	}

}
