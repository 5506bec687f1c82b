/*
 * Provides zombie and boss AI on top of RoleImp. Start registers animation names and speeds by
 * zType. While the game runs, LateUpdate steers the state toward the player, an egg or a target
 * object, then lets UpdateRole call the matching Play...Ai override. Each override moves the agent
 * in man and switches state on distance or sight tests. Killed subtracts the current weapon's
 * power scaled by defense, doubled for headshots, and on death updates the active mode manager's
 * counters.
 */
using UnityEngine;
using System;

public class ZombieQ : RoleImp
{
	private GameObject destroyPos;
	
	private ZMB zmb;

    public Vector2 roarTime;

    private ZType zType;
    /// <summary>
    /// Minimum gap before another hit reaction, re-rolled after each one.
    /// </summary>
    private float hitTimeInterval = 1f;
	private float preHitTime = 0f;
	
	private ZBSound zbSound;
	
	void Start()
	{
		StartRole();

        switch (zType)
        {
            case ZType.Zombie1:
            case ZType.Zombie2:
                AddZombieAnims();
                SetWalkSpeed(1.7f);
                SetRunSpeed(4.0f);
                break;
            // Bosses walk and run at the same speed, so they never speed up to chase.
            case ZType.Boss:
                AddBossAnims();
                SetWalkSpeed(2.0f);
                SetRunSpeed(2f);
                break;
            default:
                AddZombieAnims();
                SetWalkSpeed(1.7f);
                SetRunSpeed(4f);
                break;
        }
		
		AnimAddOk();
		zbSound = GetComponent<ZBSound>();

        // Growl delays are drawn between 1 and 4 seconds.
        roarTime.x = 1f;
        roarTime.y = 4f;
	}
	
	private void AddBossAnims()
    {
        AddAnimName(RoleAnim.IdleAnim, "idle");
        AddAnimName(RoleAnim.DieAnim, "death");
        AddAnimName(RoleAnim.WalkAnim, "walk");
        AddAnimName(RoleAnim.ShootAnim, "attack");
        AddAnimName(RoleAnim.HitedAnim, "hited");
    }
	
	/// <summary>
	/// Plain zombies register no death animation; bosses do.
	/// </summary>
	private void AddZombieAnims()
    {
        AddAnimName(RoleAnim.IdleAnim, "idle");
        AddAnimName(RoleAnim.WalkAnim, "walk");
        AddAnimName(RoleAnim.ShootAnim, "attack");
        AddAnimName(RoleAnim.HitedAnim, "hited");
    }
	
	void LateUpdate()
	{
		if (GameR.gameState == GameState.Start)
		{
            if (roleState != RoleState.Die)
            {
                // An egg overrides other targets: every live zombie goes for it, and once it is
                // gone, those hunting it fall back to the target object.
                if (Egg.bHasEgg)
                {
                    if (roleState != RoleState.FindingEggObj &&
                        roleState != RoleState.FightingEggObj)
                    {
                        ChangeRoleState(RoleState.FindingEggObj);
                    }
                }
                else
                {
                    if (roleState == RoleState.FindingEggObj
                        || roleState == RoleState.FightingEggObj)
                    {
                        ChangeRoleState(RoleState.FindingDestroyObj);
                    }
                }
            }

			UpdateRole();
		}
		else if (GameR.gameManager.bGameOver)
		{
			UpdateRole();
		}
		else
		{
			if (man != null) man.Stop();
		}
	}
	/// <summary>
    /// Idle 的情况下，检测玩家的位置，靠近则进入FindingPlayer Ai
    /// 如果看不见玩家则进入Hide 状态
    /// </summary>
	protected override void PlayIdleAi()
	{
		if (curAnim != null)
		{
            if (CanSeeTarget(towardPlayer))
			{
				ChangeRoleState(RoleState.FindingPlayer);
				
				RandomDestination();
			}
			else
			{
				ChangeRoleState(RoleState.Hide);
				
				// With no sight of the player, the zombie heads for a random hide point.
				destination = hidePoints[UnityEngine.Random.Range(0, hidePoints.Length)].transform.position;
			}
		}
	}
	
	protected override void PlayHideAi()
	{
		if (curAnim != null)
		{
			
			man.SetDestination(destination);
			
			if (Distance2Pos(transform.position, man.destination) <= REACHTARGETDISTANCE)
			{
				ChangeRoleState(RoleState.ReadyFight);
				
				UnityEngine.Debug.Log("PlayHideAi ChangeRoleState");
			}
			
			if (NoObstacle())
			{
				Vector3 forward = transform.TransformDirection(Vector3.forward);
				Vector3 toward = towardPlayer.position - transform.position;
				
				// A positive dot product means the player is in the front half of the zombie's
				// view.
				if (Vector3.Dot(forward, toward) > 0)
				{
					ChangeRoleState(RoleState.FindingPlayer);
				
					RandomDestination();
				}
			}
		}
	}
	

	protected override void PlayFightingAi()
	{
		if (curAnim != null)
		{
			if (!NearTarget(towardPlayer))
			{
				ChangeRoleState(RoleState.FindingPlayer);
				
				// roleAi acts as a percent chance of heading straight for the player: with 30,
				// rolls of 1 to 30 out of 1 to 99 succeed.
				if (UnityEngine.Random.Range(1, 100) <= roleAi)
				{
					destination = playerObj.position;
				}
				else
				{
					RandomDestination();
				}
			}
			
		}
	}
	
	//ApplyDamage
	public void ApplyDamagePlayer()
	{
		// With DontRequireReceiver, nothing happens if the player has no ApplyDamage method.
		playerObj.SendMessage("ApplyDamage", attackforce, SendMessageOptions.DontRequireReceiver);
	}
	
	protected override void PlayReadyFightAi()
	{
		
		if (curAnim != null)
		{
			man.Stop();
			
			if (CanSeeTarget(towardPlayer))
			{
				ChangeRoleState(RoleState.FindingPlayer);
			}
		}
	}
	
	protected override void PlayRandomWalkAi()
	{
		man.SetDestination(destination);
		
		if (Distance2Pos(transform.position, man.destination) <= REACHTARGETDISTANCE)
		{
			RandomDestination();
		
		}
		
		if ( CanSeeTarget(towardPlayer ) )
		{
			ChangeRoleState(RoleState.FindingPlayer);
		}
	}
	
	protected override void PlayFindingPlayerAi()
	{
        // A starTime of 0 means no chase timer is running; each chase gets a random limit of 3 to
        // 10 seconds.
        if (starTime == 0f)
        {
            starTime = Time.time;

            TIMELONG = UnityEngine.Random.Range(3f, 10f);
        }
        if (Time.time - starTime >= TIMELONG)
        {
            starTime = 0f;
            findingPlayerCount++;
            curAnim = null;
            RandomDestination();
        }
		
		man.SetDestination(playerObj.position);
		
		// Reaching the player resets the failed-chase count and starts fighting.
		if (NearTarget(towardPlayer))
		{
            findingPlayerCount = 0;
            ChangeRoleState(RoleState.Fighting);
		    RandomDestination();
		}	
	}
	
	protected override void PlayFightingDestroyAi()
	{
		if (curAnim != null)
		{
			if (!NearTarget(ZombieQModeManager.destroyObjPos.transform))
			{
				ChangeRoleState(RoleState.FindingDestroyObj);
			}
		}
	}
	
	public void ApplyDamageCrystal()
	{
		// Damages the shared crystal health directly.
		ZombieQModeManager.crystalBlood -= attackforce;
	}
	
	protected override void PlayFightingEggAi()
	{
		if (curAnim != null)
		{
			bool toward = TowardTarget(Egg.eggTran);
			if (NearTarget(Egg.eggTran))
			{
				if (toward)
				{
					// The attack timer starts on the first frame the zombie faces the egg and
					// restarts every attackTimeInterval seconds.
					if (beginAttackTime == 0)
					{
						beginAttackTime = Time.time;
					}
					
					if (Time.time - beginAttackTime >= attackTimeInterval)
					{
                        beginAttackTime = Time.time;
					}
				}
			}
			else
			{
				ChangeRoleState(RoleState.FindingEggObj);
			}
		}
	}
	
	protected override void PlayFindingDestroyAi()
	{
		man.SetDestination(ZombieQModeManager.destroyObjPos.transform.position);
		
		if (NearTarget(ZombieQModeManager.destroyObjPos.transform))
		{
			ChangeRoleState(RoleState.FightingDestroyObj);
		}
		
		// Checked after the target test, so a player within 4 units overrides attacking the
		// object.
		if (NearTarget(towardPlayer, 4))
		{
			ChangeRoleState(RoleState.FindingPlayer);
		}
	}
	
	protected override void PlayFindingEggAi()
	{
		// No egg means no movement in this state.
		if (Egg.eggTran != null)
		{
			man.SetDestination(Egg.eggTran.position);
			
			if (NearTarget(Egg.eggTran))
			{
				ChangeRoleState(RoleState.FightingEggObj);
			}
		}
	}
	
	public void SetZType(ZType zt) { zType = zt; }
	
	public ZType GetZType() { return zType; }
	
	public void SetZmb(ZMB z) { zmb = z; }
	
	public ZMB GetZmb() { return zmb; }

    protected override void Killed(bool bHitHead)
    {
        // Elite mode keeps its own counters; every other mode uses the zombie mode manager.
        if (GameR.modeManager.curMode == GameMode.EliteMode)
        {
            KilledEliteMode(bHitHead);
        }
        else
        {
            KilledZombieMode(bHitHead);
        }
    }

    private void KilledZombieMode(bool bHitHead)
    {
        if (bHitHead)
        {
            // With attack power 50 and defense 0.8, a body shot removes 40 and a headshot 80.
            blood -= 2.0f * GameR.weaponManager.GetCurSelectWeapon().attackPower * defense;
        }
        else
        {
            blood -= GameR.weaponManager.GetCurSelectWeapon().attackPower * defense;
        }

        zbSound.ZombieHitedSound();

        CheckPlayHitAnim();

        if (blood > 0)
        {

            // The enemy health bar shows the remaining fraction.
            QDT.qdt.showEnemyBlood(blood / fullBlood);
        }
        else
        {
            RoleDIe();

            ChangeRoleState(RoleState.Die);

            // Clamped, so the bar and later checks never see negative health.
            blood = 0;

            if (bHitHead)
            {
                QDT.qdt.ShowHeadShot();
                ZombieQModeManager.headshots++;
                GameSoundResPlayR.gameSoundResPlayR.PlayNiceSound();
            }

            ZombieQModeManager.killedCount++;
            QDT.qdt.showEnemyBlood(0);
            gameObject.tag = "GangstersDeath";
            man.Stop();
            if (man)
            {
                // Destroying the agent and nulling man makes LateUpdate's null check skip Stop on
                // later frames.
                Destroy(man);

                man = null;
            }
            // Runs after killedCount is incremented, so the check counts this kill.
            ZombieQModeManager.zombieQModeManager.CheckQZombies();

            GamePlayR.effectsManager.PlayZombieDieExplosion(headObj.position);
        }
    }

    private void KilledEliteMode(bool bHitHead)
    {
        if (bHitHead)
        {
            blood -= 2.0f * GameR.weaponManager.GetCurSelectWeapon().attackPower * defense;
        }
        else
        {
            blood -= GameR.weaponManager.GetCurSelectWeapon().attackPower * defense;
        }

        zbSound.ZombieHitedSound();

        CheckPlayHitAnim();

        if (blood > 0)
        {

            QDT.qdt.showEnemyBlood(blood / fullBlood);
        }
        else
        {
            RoleDIe();

            ChangeRoleState(RoleState.Die);

            blood = 0;

            if (bHitHead)
            {
                QDT.qdt.ShowHeadShot();
                EliteQModeManager.headshots++;
                GameSoundResPlayR.gameSoundResPlayR.PlayNiceSound();
            }

            QDT.qdt.showEnemyBlood(0);
            gameObject.tag = "GangstersDeath";
            man.Stop();
            if (man)
            {
                Destroy(man);

                man = null;
            }
            // Counted before the elite check for the same reason.
            EliteQModeManager.killedCount++;
            EliteQModeManager.eliteQModeManager.CheckQAndC();

            GamePlayR.effectsManager.PlayZombieDieExplosion(headObj.position);
        }
    }

    void CheckPlayHitAnim()
    {
        // Throttles hit reactions: if the rolled interval is 1.5, hits within 1.5 seconds only
        // cost health.
        if (Time.time - preHitTime > hitTimeInterval)
        {
            ChangeRoleState(RoleState.Hited);

            preHitTime = Time.time;

            hitTimeInterval = UnityEngine.Random.Range(0f, 2f);
        }
    }

    public void HitedComplete()
    {
        // Once the hit reaction ends, the zombie resumes chasing unless it died meanwhile.
        if (roleState != RoleState.Die)
            ChangeRoleState(RoleState.FindingPlayer);
    }

    public void SetRoarTime(int start, int end)
    {
        roarTime.x = start;
        roarTime.y = end;
    }
}
