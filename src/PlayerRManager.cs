/*
 * Drives the first-person player each frame during gameplay: joystick movement (or W/S/A/D in the
 * Windows editor), gravity, jumping, crouching, firing, reloading, sniper sight toggling and
 * damage taken. Update re-runs InitPlayer whenever the weapon manager's selection changes, and
 * copies bullet and clip counts onto the held WeaponBehavior. Firing goes from shoot through
 * ReloadGun to doShoot, which raycasts from a screen point held by arm, throws a delayed grenade,
 * or makes a short-range knife check. Shooting stays off after a draw, reload or throw until
 * SetShoot or setShoot turns it back on, which also restores a dropped sight and completes a
 * pending reload. Player state lives in the static PlayerR, which GetPlayer returns.
 */
using UnityEngine;

public class PlayerRManager : MonoBehaviour 
{
	private WeaponManagerR weaponManager = null;
	
	private EffectsManagerR effectsManager;
	
    private ArmR arm = null;
	
	/// <summary>
	/// Static, so one PlayerR (blood, speed, selected gun, hit counts) is shared by every
	/// PlayerRManager and reached through GetPlayer.
	/// </summary>
	public static PlayerR player = new PlayerR();
	
	public GameObject gunObject;
	
	public GameObject playerController;
	
	private CharacterController controller;
	
	/// <summary>
	/// Vertical offset of playerController above the CharacterController, captured in InitPlayer;
	/// DoNoHide uses it to restore standing height.
	/// </summary>
	private float ccHeight;
	
	private bool enableShoot;
	
	private bool bDraw;
	
	public bool bSight;
	
	/// <summary>
	/// Set when DoTmpNoSight dropped an active scope, so SetShoot can put it back.
	/// </summary>
	private bool bTmpSight;
	
	/// <summary>
	/// True while a reload is under way; bullets and clips change only when SetShoot or setShoot
	/// sees it.
	/// </summary>
	private bool bReload;
	private WeaponR weapon = null;
	
	private bool bSwitchW;
	private bool bSquat;
	
	private float beginShootTime;
	
	public Transform shootPos;
	
	public LayerMask layerMask;
	private float normalMoveSpeed = 6.0f;
	private float squatMoveSpeed = 2.5f;
	
	/// <summary>
	/// Static caches found by tag and looked up again only while null.
	/// </summary>
	static GameObject armObj = null;
	
	/// <summary>
	/// Current forward offset of gunObject from the walking bob; stepD is the bob rate per second
	/// and flips sign at the bounds in MoveGuns.
	/// </summary>
	float moveArmDistance = 0;
	private float stepD = 0.04f;
	
	ParticleSystem fireEffect;
	
	static private GameObject sightObject = null;

	public GameObject bomb;
	
    void Start()
    {
		weaponManager = GameR.weaponManager;
		effectsManager = GamePlayR.effectsManager;
		arm = GamePlayR.arm;
		Debug.Log("cur select gun:" + GetPlayer().curSelectedGun);
		// Muzzle flash parented to shootPos so it follows the gun; it stays stopped until doShoot
		// plays it.
		GameObject objEffect = Instantiate(GamePlayR.gameRes.fireEffect.gameObject) as GameObject;
		fireEffect = objEffect.GetComponent<ParticleSystem>();
		fireEffect.transform.rotation = shootPos.rotation;
		fireEffect.transform.position = shootPos.position;
		fireEffect.transform.parent = shootPos;
		fireEffect.Stop();
		
		Camera cc = gunObject.transform.parent.GetComponent<Camera>();
		if(cc)
			cc.farClipPlane = 1000f;
		InitPlayer(playerController.transform.rotation);
    }

	bool bJump;
	private float beginDoJump;
    void Update()
    {
        // Nothing runs outside GAMEPLAY or before InitPlayer has found the controller.
        if(GameR.gameState == GameState.GAMEPLAY && controller)
		{
			if(bJump)
				DoJump();
			// Reference comparison: selecting another weapon re-runs InitPlayer, which redraws and
			// resets the sight and shoot state.
			if(weapon != weaponManager.GetCurSelectWeapon())
				InitPlayer(playerController.transform.rotation);
			// While the fire button is held, shoot is called every frame; the firing rate is
			// limited there.
			if(FireBtnClick.bPressedFireBtn)
				shoot();
			// weaponOrder is offset by one from curSelectedGun, so gun 0 reads weaponOrder[1].
			WeaponBehavior held = gunObject.GetComponent<PlayerWeapons>().weaponOrder[player.curSelectedGun + 1].GetComponent<WeaponBehavior>();
			held.bulletsLeft = weapon.bullets;
			held.ammo = weapon.clips;
			if(PlayUI.playUIScript.bReload)
			{
				PlayUI.playUIScript.bReload = false;
				ReloadGun(true);
			}
			// Gravity of 4 units per second downward while airborne, applied on top of any jump
			// lift.
			if(!controller.isGrounded)
			{
				controller.Move(Vector3.down*4*Time.deltaTime);
			}
			// W/S/A/D feed fixed joystick values of 0.5; only one key counts per frame, checked in
			// that order.
			if(Application.platform == RuntimePlatform.WindowsEditor)
			{
				if (Input.GetKey ("w")) 
				{
					GamePlayR.move.leftJoystick.position.x = 0f;
					GamePlayR.move.leftJoystick.position.y = 0.5f;
					MovePlayer();
				} 
				else if (Input.GetKey ("s"))
				{
					GamePlayR.move.leftJoystick.position.x = 0f;
					GamePlayR.move.leftJoystick.position.y = -0.5f;
					MovePlayer();
				} 
				else if (Input.GetKey ("a")) 
				{
					GamePlayR.move.leftJoystick.position.x = -0.5f;
					GamePlayR.move.leftJoystick.position.y = 0f;
					MovePlayer();
				} 
				else if (Input.GetKey ("d")) 
				{
					GamePlayR.move.leftJoystick.position.x = 0.5f;
					GamePlayR.move.leftJoystick.position.y = 0f;
					MovePlayer();
				} else 
				{
					huiFuMoveGuns();
					player.moveSpeed = 0;
				}	
			}
			else 
			{
				MovePlayer();	
			}
	    }
    }
	public void MovePlayer()
	{
		Debug.Log("adaddadada");
			Vector2 tmp = GamePlayR.move.leftJoystick.position;
			// Dead zone: both axes under 0.15 counts as standing still, which resets the speed and
			// the gun bob.
			if ( Mathf.Abs (tmp.y) >= 0.15f || Mathf.Abs(tmp.x) >= 0.15f ) 
			{
				MoveGuns();
				SpeedUp();
				Vector3 v1 = Vector3.forward * tmp.y + Vector3.right * tmp.x;
				// Normalizing removes stick tilt from speed; for example (0.5, 0) and (1, 0) move
				// equally fast.
				v1.Normalize();
				Vector3 v3 = playerController.transform.TransformDirection(v1);
				// Flattening y keeps movement on the ground plane whatever the controller's pitch.
				v3.y = 0f;
				
				controller.Move(v3 * Time.deltaTime * player.moveSpeed);
				if(!bSquat)GamePlayR.gameSoundResPlay.footStep();
			} else 
			{
				player.moveSpeed = 0;
				huiFuMoveGuns();
			}
	}
	
	/// <summary>
	/// Ramps moveSpeed by 10 per second, then sets it to the cap once it reaches it: 2.5 crouching,
	/// 6 standing. From 0, standing speed is reached after about 0.6 s.
	/// </summary>
	private void SpeedUp()
	{
		float tmp = bSquat?squatMoveSpeed:normalMoveSpeed;
		if(player.moveSpeed >= tmp)
		{
			player.moveSpeed = tmp;
		} else {
			player.moveSpeed += Time.deltaTime*10;
		}
	}
	
	/// <summary>
	/// Walking bob: each frame gunObject slides forward by deltaTime*stepD, with each step clamped
	/// to 0.015, and stepD reverses when the total offset reaches 0.015 or falls to 0. At 60 fps a
	/// step is about 0.00067, so one sweep takes roughly 22 frames.
	/// </summary>
	private void MoveGuns()
	{
		float add = Time.deltaTime*stepD;
		if(Mathf.Abs(add) > 0.016f)
		{
			add = add<0 ? -0.015f : 0.015f;	
		}
		moveArmDistance += add;
		gunObject.transform.Translate(Vector3.forward*add);
		if(moveArmDistance >= 0.015f)
			stepD = -Mathf.Abs(stepD);
		else if(moveArmDistance <= -0.000f)
			stepD = Mathf.Abs(stepD);
	}
	
	/// <summary>
	/// Undoes the accumulated bob in a single move so the gun returns to rest when movement stops.
	/// </summary>
	private void huiFuMoveGuns()
	{
		if(moveArmDistance != 0)
		{
			gunObject.transform.Translate(Vector3.forward * (-moveArmDistance));
			moveArmDistance = 0;
		}
	}
	
	/// <summary>
	/// Runs from Start and on every weapon change. It finds the controller by the tag PlayerObj,
	/// hides the sight, shows the arms and starts the draw with shooting disabled and the sight
	/// off.
	/// </summary>
	public void InitPlayer(Quaternion pr)
	{
		playerController.transform.rotation = pr;
		controller = GameObject.FindGameObjectWithTag("PlayerObj").GetComponent<CharacterController>();
		player.playerController = playerController;
		ccHeight = player.playerController.transform.position.y - controller.transform.position.y;
		if(!sightObject)
			sightObject = GameObject.FindGameObjectWithTag("Sight");
		if(sightObject)
			sightObject.SetActiveRecursively(false);
		if(armObj == null)
			armObj = GameObject.FindGameObjectWithTag("Arms");
		if(!armObj.active)
			armObj.SetActiveRecursively(true);
		weaponManager = GameR.weaponManager;
		weapon = weaponManager.GetCurSelectWeapon();
		enableShoot = false;
		bDraw = true;
		bSight = false;
		player.SetPlayerManager(this);
		BroadcastMessage("draw",SendMessageOptions.DontRequireReceiver);
		BroadcastMessage("BoltpullSound");
		PlayUI.playUIScript.updatePlayData();
	}
	
	/// <summary>
	/// Enables or disables shooting, restores a sight dropped by DoTmpNoSight, and completes a
	/// pending reload by filling the clip and spending one clip. setShoot does the same.
	/// </summary>
	public void SetShoot(bool b)
	{
		enableShoot = b;
		if(bTmpSight)
		{
			bSight = true;
			switchSightOrNo();
			bTmpSight = false;
		}
		if(bReload)
		{
			weapon.setBullets(weapon.getBulletsPerClip(),false);
			weapon.setClips (weapon.getClips()-1,false);
			bReload = false;
		}
	}
	
	/// <summary>
	/// The switch sound always plays; the scope toggles only for sniper guns, and not while the
	/// sight is temporarily dropped.
	/// </summary>
	public void DoSniper()
	{
		GameSoundResPlayR.gameSoundResPlayR.SwitchShotSound();
		if(GameR.weaponManager.isJujiCurSelectGun() && !bTmpSight) 
		{
			bSight = !bSight;
			switchSightOrNo();
		} 
	}
	
	/// <summary>
	/// Scoped: the camera takes the CameraSight rotation and GameR.fov, the sight overlay is shown,
	/// gun and arms are hidden, and shooting is enabled. Unscoped: CameraMain rotation with fov 60.
	/// Needs sightObject and armObj, which InitPlayer sets.
	/// </summary>
	private void switchSightOrNo()
	{
		if(bSight) {
				GameObject ccObj = GameObject.Find("CameraSight");	
				Camera.mainCamera.transform.rotation = ccObj.transform.rotation;
				Camera.mainCamera.fov = GameR.fov;
				sightObject.SetActiveRecursively(true);
				gunObject.SetActiveRecursively(false);
				armObj.SetActiveRecursively(false);
				enableShoot = true;
       		} else {
				GameObject ccObj = GameObject.Find("CameraMain");	
				Camera.mainCamera.transform.rotation = ccObj.transform.rotation;
				Camera.mainCamera.fov = 60;
				sightObject.SetActiveRecursively(false);
				gunObject.SetActiveRecursively(true);
				armObj.SetActiveRecursively(true);
			}
	}
	
	/// <summary>
	/// Only for sniper guns: drops an active scope, remembers it in bTmpSight, and disables
	/// shooting even when no scope was up.
	/// </summary>
	private void DoTmpNoSight(bool reload = false)
	 {
	 	if(isJuji())
		{
			if(bSight)
			{
				bSight = false;
				switchSightOrNo();
				bTmpSight = true;
			}
			enableShoot = false;
		}
	 }
	 
	 /// <summary>
	 /// Crouch lowers the view by 0.5 and sets crouch speed. DoNoHide rebuilds the height from the
	 /// controller plus ccHeight, so standing always returns to the captured height.
	 /// </summary>
	 public void DoHide()
	 {
	 	Vector3 v3 = player.playerController.transform.position;
		v3.y -= 0.5f;
		player.playerController.transform.position = v3;
		player.moveSpeed = squatMoveSpeed;
		bSquat = true;
	 }
	 
	 public void DoNoHide()
	 {
	 	Vector3 v3 = player.playerController.transform.position;
		v3.y = controller.transform.position.y + ccHeight;
		player.playerController.transform.position = v3;
		player.moveSpeed = normalMoveSpeed;
		bSquat = false;
	 }
	 
	/// <summary>
	/// Returns true whenever the caller must not fire. With qz false, as called from shoot, it acts
	/// only on an empty magazine; for example, 0 bullets and 2 clips starts a reload, while 3
	/// bullets left returns false and the shot goes ahead. With qz true it reloads unless the clip
	/// is full. Knives never reload.
	/// </summary>
	public bool ReloadGun(bool qz)
	{
		if(isKnife())
			return false;
		if(!bReload && player.curSelectedGun != 8)
		{
			if(!qz && weapon.getBullets() != 0)
			{
				return false;
			}
			if(qz && weapon.getBullets() == weapon.getBulletsPerClip())
			{
				return false;
			}
			if(weapon.getClips() > 0)
			{
				// Within 0.5 s of the last shot the reload is postponed, but returning true still
				// blocks the shot.
				if(Time.time - beginShootTime < 0.5f)
				{
					return true;
				}
				DoTmpNoSight(true);
				bReload = true;
				BroadcastMessage("reload",SendMessageOptions.DontRequireReceiver);
				BroadcastMessage("ClipSound",SendMessageOptions.DontRequireReceiver);
				enableShoot = false;
			} else {
					GameSoundResPlayR.gameSoundResPlayR.DryFire();
					ShowMessage.msg.showMsg(GameStringR.noBullets);
			}
			return true;
		}
		// Gun 8 takes no reload; it blocks firing only when no grenades are left.
		if(player.curSelectedGun == 8 && GameR.propManager.getCurSelectedGrenades().getCount()<=0)
		{
			GameSoundResPlayR.gameSoundResPlayR.DryFire();
			ShowMessage.msg.showMsg(GameStringR.noBombs);
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Linear scan of the sniper index table; isKnife scans the knife table the same way.
	/// </summary>
	private bool isJuji()
	{
		bool found = false;
		for(int i = 0;i<WeaponManagerR.wpSniperIndex.Length;i++)
		{
			if(player.curSelectedGun == WeaponManagerR.wpSniperIndex[i])
				found = true;
		}
		return found;
	}
	
	private bool isKnife()
	{
		bool found = false;
		for(int i = 0;i<WeaponManagerR.wpKnifeIndex.Length;i++)
		{
			if(player.curSelectedGun == WeaponManagerR.wpKnifeIndex[i])
				found = true;
		}
		return found;
	}
	
	
	public void shoot()
	{
		// ReloadGun runs first, so an empty magazine starts a reload instead of a shot.
		if(enableShoot && !ReloadGun(false))
		{
			float timeInterval = Time.time - beginShootTime;
			
			// For example, a shootingInterval of 0.1 allows at most one shot per 0.1 s of game
			// time.
			if(timeInterval>=weapon.shootingInterval)
			{
				beginShootTime = Time.time;
				doShoot();
			}		
		}
	}
	
	/// <summary>
	/// There are three paths: a knife melee that returns early and spends no bullet, a grenade for
	/// gun 8, and a hitscan raycast otherwise.
	/// </summary>
	private void doShoot()
	{
		if(isKnife())
		{
			player.shootCount++;
			DoKnifeShoot();
			return;
		}
		SendMessage("ShootSound",SendMessageOptions.DontRequireReceiver);
		
		  if(player.curSelectedGun != 8)
		  {
			  if(!bSight)
			  {
				  if(!shootPos)
				  {
					  GameObject objFind = GameObject.Find("shootPos");
					  shootPos = objFind.transform;
				  }
				  fireEffect.Play();
			  }
			  Ray ray;
			  if(bSight)
			  {
				  // The aim ray comes from arm's screen point, with a separate point while scoped.
				  ray = Camera.mainCamera.ScreenPointToRay(arm.armSightVec3);
			  } else
			  	ray = Camera.mainCamera.ScreenPointToRay(arm.armVec3);
			RaycastHit hit = new RaycastHit();
			if(Physics.Raycast(ray,out hit,Mathf.Infinity,layerMask))
			{
				// The tag decides the reaction: head and body send ApplyDamage upward with true or
				// false, Medical restores blood to 100 and destroys the pickup, and anything else
				// shows a wall hit.
				if(hit.collider.gameObject.tag == "GangsterHead")
				{
					effectsManager.PlayBloodOutEffect(hit.point);
					hit.collider.gameObject.SendMessageUpwards("ApplyDamage",true);
					player.shoothited += 1;
				}
				else if(hit.collider.gameObject.tag == "GangsterBody")
				{
					effectsManager.PlayBloodOutEffect(hit.point);
					hit.collider.gameObject.SendMessageUpwards("ApplyDamage",false);
					player.shoothited += 1;
				}
				else if(hit.collider.gameObject.tag == "Medical")
				{
					QDT.qdt.ShowAddBlood();
					player.blood = 100;
					GamePlayR.gameSoundResPlay.DrinkMedkitSound();
					Object.DestroyObject(hit.collider.gameObject);
				}
				else effectsManager.PlayHitWallEffect(hit.point);
			}
			ShootSoundAndAnim();
		  } else 
		  {
			  // The grenade cooldown is shared through PlayUI statics; during it nothing is thrown
			  // or spent.
			  if(Time.time - PlayUI.gStartCoolTime <= PlayUI.gCoolTime)
			  {
				  ShowMessage.msg.showMsg(GameR.Instance.GetCharStr("gCooling"));
				  return;
			  }
			  
			  PlayUI.gStartCoolTime = Time.time;
			  
			  // The bomb spawns 1 s later via Invoke, while the grenade count drops at once.
			  Invoke("ThrowBomb",1f);
			  enableShoot = false;
			  PropR prop = GameR.propManager.getCurSelectedGrenades();
			  prop.setCount(prop.getCount() - 1,false);
			  BroadcastMessage("shoot1",SendMessageOptions.DontRequireReceiver);
		  }	
		  // The grenade path also reaches here, so weapon.bullets drops for a throw too.
		  player.shootCount++;
		  weapon.bullets -- ;
	}
	
	private void ThrowBomb() 
	{
		// Spawned at shootPos and pushed with a force of 2500 along the player's forward
		// direction.
		GameObject thrownBomb = Instantiate(bomb, shootPos.transform.position, Quaternion.identity) as GameObject;
		thrownBomb.rigidbody.AddForce(playerController.transform.forward*2500);
	}
	private void DoKnifeShoot()
	{
		Ray ray;
		if(bSight)
		{
			ray = Camera.mainCamera.ScreenPointToRay(arm.armSightVec3);
		} else
			ray = Camera.mainCamera.ScreenPointToRay(arm.armVec3);
		RaycastHit hit = new RaycastHit();
		if(Physics.Raycast(ray,out hit,Mathf.Infinity,layerMask))
		{
			// Melee reach: only hits within 2 units of this object count; everything else plays
			// the empty sound.
			if(ToolsR.Distance2Pos(hit.collider.gameObject.transform.position,transform.position)<=2f)
			{
				if(hit.collider.gameObject.tag == "GangsterHead")
				{
					effectsManager.PlayBloodOutEffect(hit.point);
					hit.collider.gameObject.SendMessageUpwards("ApplyDamage",true);
					player.shoothited += 1;
				SendMessage("ShootSound",SendMessageOptions.DontRequireReceiver);
				}
				else if(hit.collider.gameObject.tag == "GangsterBody")
				{
					effectsManager.PlayBloodOutEffect(hit.point);
					hit.collider.gameObject.SendMessageUpwards("ApplyDamage",false);
					player.shoothited += 1;
				SendMessage("ShootSound",SendMessageOptions.DontRequireReceiver);
				} else {
				SendMessage("ShootEmptySound",SendMessageOptions.DontRequireReceiver);
				}
			} else {
				SendMessage("ShootEmptySound",SendMessageOptions.DontRequireReceiver);
			}
		} else {
			SendMessage("ShootEmptySound",SendMessageOptions.DontRequireReceiver);
		}
		ShootSoundAndAnim();
	}
	
	public void setShoot(bool b)
	{
		enableShoot = b;
		if(bTmpSight)
		{
			bSight = true;
			switchSightOrNo();
			bTmpSight = false;
		}
		if(bReload)
		{
				weapon.setBullets(weapon.getBulletsPerClip(),false);
				weapon.setClips (weapon.getClips()-1,false);
			bReload = false;
		}
	}
	
	/// <summary>
	/// Ignored outside gameplay. Blood is clamped at 0, where the game is flagged as over and lost;
	/// the HUD refreshes on every hit.
	/// </summary>
	public void ApplyDamage(float lv)
	{
		if(GameR.gameState == GameState.GAMEPLAY)
		{
			player.blood -= lv;
			if(player.blood <= 0)
			{
				player.blood = 0;
				GameR.gameManager.bGameOver = true;
				GameR.gameManager.bWin = false;

				OverUI.overUIScript.ShowGameOver(0);
			}
			Vector3 noy = transform.position;
			noy.y = shootPos.position.y;
			noy.x = shootPos.position.x;
			PlayUI.playUIScript.updatePlayData();
		}
	}
	
		 
	/// <summary>
	/// Runs after every gun and knife shot, so a sniper scope drops after firing, then tells
	/// gunObject to play its shot animation.
	/// </summary>
	void ShootSoundAndAnim() 
	{
		DoTmpNoSight(false);
		gunObject.SendMessage("shoot1",SendMessageOptions.DontRequireReceiver);
	}
	
	public static PlayerR GetPlayer() 
	{
		return player;
	}
	
	/// <summary>
	/// A jump starts only when standing and not already jumping.
	/// </summary>
	public void Jump()
	{
		if(!bSquat && !bJump)
		{
			bJump = true;
			beginDoJump = Time.time;
		}
	}
	
	/// <summary>
	/// Lifts 7 units per second for the first 0.3 s against Update's airborne gravity of 4, a net
	/// rise of about 0.9 units. After 0.6 s bJump clears and another jump is allowed.
	/// </summary>
	private void DoJump()
	{
		if(Time.time - beginDoJump < 0.3f)
		{
			Vector3 v3 = new Vector3();v3.x=v3.z=0;v3.y = 7*Time.deltaTime;
			controller.Move(v3);
		} else if(Time.time - beginDoJump > 0.6f)
		{
			bJump = false;
		}
	}
}
