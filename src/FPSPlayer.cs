/*
 * Runs the player's health, death, zoom, crosshair, pickup targeting, pause and bullet-time logic
 * for a first-person game. ApplyDamage scales incoming damage by shared player stats, lowers the
 * shared blood value, drives the hit UI and pain sounds, and moves the game into a revive state
 * when blood runs out. FixedUpdate reads a UI zoom flag, the sibling walker, the ironsights and
 * the current weapon to set zoom state, crosshair visibility and a pickup reticle chosen from a
 * forward raycast, then clears the UI button flags. Update handles the pause and bullet-time keys
 * by easing Time.timeScale, and sets the zoom delay from the ironsights zoom mode. Start must run
 * before the others, since it caches the main camera and creates the GUI instances they use.
 */
using UnityEngine;
using GMGSDK;
using GMGSDK.Common;
using System;
using IOS;

public class FPSPlayer : MonoBehaviour {

  public float maximumHitPoints = 200f;

  /// <summary>
  /// Each child's MonoBehaviours are disabled when the restart key starts a scene reload.
  /// </summary>
  [HideInInspector]
  public GameObject[] children;
  /// <summary>
  /// Earliest Time.time at which another pain sound may play; -1 lets the first hit play one at
  /// once.
  /// </summary>
  private float gotHitTimer = -1.0f;
  public Color PainColor = new Color(0.75f, 0, 0, 0.5f);
  /// <summary>
  /// Divisor for the camera kick on a hit: a smaller value gives a larger kick for the same damage.
  /// </summary>
  public float painScreenKickAmt = 0.016f;

  [HideInInspector]
  public GameObject weaponCameraObj;
  [HideInInspector]
  public GameObject weaponObj;
  [HideInInspector]
  public GameObject painFadeObj;
  [HideInInspector]
  public GameObject levelLoadFadeObj;
  [HideInInspector]
  public GameObject healthGuiObj;
  [HideInInspector]
  public GameObject healthGuiObjInstance;
  [HideInInspector]
  public GameObject helpGuiObj;
  [HideInInspector]
  public GameObject helpGuiObjInstance;
  [HideInInspector]
  public GameObject PickUpGuiObj;
  [HideInInspector]
  public GameObject PickUpGuiObjGuiObjInstance;
  [HideInInspector]
  public GameObject CrosshairGuiObj;
  [HideInInspector]
  public GameObject CrosshairGuiObjInstance;
  [HideInInspector]
  AudioSource[] aSources;


  Transform mainCamTransform;
  float pausedTime;

  [HideInInspector]
  public bool bulletTimeActive = false;
  public float bulletTimeSpeed = 0.35f;
  /// <summary>
  /// Time at which zoom last ended; the crosshair stays hidden until 0.2 seconds after it.
  /// </summary>
  float zoomStopTime;
  bool zoomBtnState = true;
  [HideInInspector]
  public bool zoomed;
  /// <summary>
  /// Times of the last zoom press and release; with zoomDelay they decide whether a press toggles
  /// zoom and whether a release ends it.
  /// </summary>
  float zoomStart = -2;
  float zoomDelay = 0.4f;
  bool zoomStartState;
  float zoomEnd;
  bool zoomEndState;
  public bool crosshairEnabled = true;
  bool crosshairVisibleState = true;
  /// <summary>
  /// True while the crosshair shows a pickup texture, so the aiming reticle is restored only once
  /// after the player looks away.
  /// </summary>
  bool crosshairTextureState;
  public Texture2D aimingReticle;
  public Texture2D pickupReticle;
  public Texture2D swapReticle;
  public Texture2D noPickupReticle;
  Texture2D pickupTex;
  public bool useSwapReticle = true;
  Color pickupReticleColor = Color.white;
  Color reticleColor = Color.white;
  /// <summary>
  /// False while the use key is held, so an item is picked up only on the first physics step of a
  /// press.
  /// </summary>
  bool pickUpBtnState = true;
  [HideInInspector]
  public LayerMask rayMask;
  [HideInInspector]
  public bool restarting = false;

  /// <summary>
  /// Chooses the video revive button on the first death and the paid revive button on every later
  /// one.
  /// </summary>
  bool isFirstRevive4Blood = true;

  public AudioClip painLittle;
  public AudioClip painBig;
  public AudioClip painDrown;
  public AudioClip gasp;
  public AudioClip catchBreath;
  public AudioClip die;
  public AudioClip dieDrown;
  public AudioClip jumpfx;
  public AudioClip enterBulletTimeFx;
  public AudioClip exitBulletTimeFx;
  //  KEY SETTINGS

  // Movement
  public bool useAxisInput;
  public KeyCode moveForward;
  public KeyCode moveBack;
  public KeyCode strafeLeft;
  public KeyCode strafeRight;
  public KeyCode jump;
  public KeyCode crouch;
  public KeyCode sprint;

  // Weapons
  public KeyCode fire;
  public KeyCode zoom;
  public KeyCode reload;
  public KeyCode fireMode;
  public KeyCode holsterWeapon;
  public KeyCode selectNextWeapon;
  public KeyCode selectPreviousWeapon;
  public KeyCode selectWeapon1;
  public KeyCode selectWeapon2;
  public KeyCode selectWeapon3;
  public KeyCode selectWeapon4;
  public KeyCode selectWeapon5;
  public KeyCode selectWeapon6;
  public KeyCode selectWeapon7;
  public KeyCode selectWeapon8;
  public KeyCode selectWeapon9;
  public KeyCode selectWeapon10;
  public KeyCode dropWeapon;

  // Pickup
  public KeyCode use;
  public KeyCode moveObject;
  public KeyCode throwObject;

  // Game
  public KeyCode enterBulletTime;
  public KeyCode showHelp;
  public KeyCode restartScene;
  public KeyCode pauseGame;
  public KeyCode exitGame;


  //Player Blood
  public void ApplyDamage(float damage)
  {
    // Damage is first scaled by the player's defensePower, then reduced by armor below.
    damage *= PlayerRManager.player.defensePower;
    PlayerR p = PlayerRManager.GetPlayer();
    // Hits are ignored outside PLAY state or once blood is already at zero.
    if (GameR.gameState == GameState.PLAY && p.blood > 0)
    {
      FPSRigidBodyWalker walker = GetComponent("FPSRigidBodyWalker") as FPSRigidBodyWalker;

      // With A = armorvalue * deflevel this equals damage * 100 / (A + 100); for example damage 50
      // and A = 100 gives 50 - 50*100/200 = 25.
      float tempDamage = damage- damage*(GameR.Instance.armorvalue*PlayerRManager.player.deflevel)/(GameR.Instance.armorvalue*PlayerRManager.player.deflevel+100);
      p.blood -= tempDamage;
      if (p.blood <= 0)
      {
        // Blood is held just above zero so the player stays in the revive state instead of
        // reaching zero.
        p.blood = 0.1f;
        Debug.LogError(1);
        GameR.SetGameState(GameState.REVIVE);
        FireBtnClick.bPressedFireBtn = false;
        PlayUI.playUIScript.ReviveObj.SetActive(true);
        PlayUI.playUIScript.bloodReviveObj.SetActive(true);
        PlayUI.playUIScript.timeReviveObj.SetActive(false);
        PlayUI.playUIScript.vedioReviveBtnObj.SetActive(isFirstRevive4Blood);
        PlayUI.playUIScript.priceReviveBtnObj.SetActive(!isFirstRevive4Blood);
        PlayUI.playUIScript.LvupSet(false);
        if (isFirstRevive4Blood)//第一次死掉的时候
        {
          isFirstRevive4Blood = false;
        }
        
      }
      // The blood overlay gets a random roll of 0 to 359 degrees and its alpha tween restarts, so
      // each hit shows a fresh splash.
      Vector3 bloodEuler = PlayUI.playUIScript.bloodTweenAlpha.transform.localEulerAngles;
      bloodEuler.z = UnityEngine.Random.Range(0, 360);
      PlayUI.playUIScript.bloodTweenAlpha.gameObject.SetActive(true);
      PlayUI.playUIScript.bloodTweenAlpha.transform.localEulerAngles = bloodEuler;
      PlayUI.playUIScript.bloodTweenAlpha.ResetToBeginning();
      PlayUI.playUIScript.bloodTweenAlpha.PlayForward();
      PlayUI.playUIScript.updatePlayData();
      

      HealthText health = healthGuiObjInstance.GetComponent("HealthText") as HealthText;
      HealthText[] healths = healthGuiObjInstance.GetComponentsInChildren<HealthText>();
      int pitchAmt = 0;
      int yawAmt = 0;
      
      // Health text turns red at 25 or less, yellow above 25 up to 40, and back to its own
      // textColor above 40.
      if (p.blood <= 25)
      {
        health.guiText.material.color = Color.red;
      }
      else if (p.blood <= 40)
      {
        health.guiText.material.color = Color.yellow;
      }
      else
      {
        health.guiText.material.color = health.textColor;
      }
      // Pain sounds are rate limited by gotHitTimer to one every 0.5 to 0.75 seconds; the drown
      // sound replaces them while holding breath.
      if (!walker.holdingBreath)
      {
        if (Time.time > gotHitTimer)
        {
          if (painBig != null && painLittle != null)
          {
            // The big pain sound plays when blood is under 40 or one hit deals more than 30 after
            // armor.
            if (p.blood < 40 || tempDamage > 30)
            {
              AudioSource.PlayClipAtPoint(painBig, mainCamTransform.position, 1);
              gotHitTimer = Time.time + UnityEngine.Random.Range(0.5f, 0.75f);
            }
            else
            {
              AudioSource.PlayClipAtPoint(painLittle, mainCamTransform.position, 1);
              gotHitTimer = Time.time + UnityEngine.Random.Range(0.5f, 0.75f);
            }
          }
        }
      }
      else
      {
        if (Time.time > gotHitTimer && painDrown != null)
        {
          AudioSource.PlayClipAtPoint(painDrown, mainCamTransform.position, 1);
          gotHitTimer = Time.time + UnityEngine.Random.Range(0.5f, 0.75f);
        }
      }
      
      // Range(0, 10) returns 0 to 9, so the camera kick happens on half of the hits.
      if (UnityEngine.Random.Range(0, 10) >= 5)
      {
        pitchAmt = UnityEngine.Random.Range(+100, -100); 
        // Nonzero values with a magnitude under 50 are pushed out to ±50, so a kick is never a
        // faint nudge.
        if (pitchAmt < 50 && pitchAmt > 0)
        {
          pitchAmt = 50;
        }
        if (pitchAmt < 0 && pitchAmt > -50)
        {
          pitchAmt = -50;
        }

        yawAmt = UnityEngine.Random.Range(+100, -100); 
        if (yawAmt < 50 && yawAmt > 0)
        {
          yawAmt = 50;
        }
        if (yawAmt < 0 && yawAmt > -50)
        {
          yawAmt = -50;
        }

        // The kick target is the current camera rotation offset by the pitch and yaw amounts.
        Quaternion rot = Quaternion.Euler(mainCamTransform.localRotation.eulerAngles - new Vector3(pitchAmt, yawAmt, 0));
        float amt;
        // With the default 0.016 the divisor is 0.16, so 20 damage gives 125 and is clamped to
        // 0.15; zoomed it is a third (41.7), still clamped.
        if (zoomed)
          amt = (tempDamage / (painScreenKickAmt * 10)) / 3;
        else
          amt = tempDamage / (painScreenKickAmt * 10);
        // The clamp keeps each kick to at most 15 percent of the way toward the offset rotation.
        amt = Mathf.Clamp(amt, 0, 0.15f);
        mainCamTransform.localRotation = Quaternion.Slerp(mainCamTransform.localRotation, rot, amt);
      }
      if (p.blood <= 0)
        Die();
    }
  }


  // Player Death
  void Die()
  {
    // Death silences walker input and cancels sprinting, and picks the drown or normal death sound
    // from walker.drowning.
    FPSRigidBodyWalker walker = GetComponent("FPSRigidBodyWalker") as FPSRigidBodyWalker;
    bulletTimeActive = false;
    if (!walker.drowning)
    {
      AudioSource.PlayClipAtPoint(die, mainCamTransform.position, 1);
    }
    else
    {
      AudioSource.PlayClipAtPoint(dieDrown, mainCamTransform.position, 1);
    }
    walker.inputX = 0;
    walker.inputY = 0;
    walker.cancelSprint = true;
  }

	//Player Control
	void FixedUpdate()
	{
      
        
          // While blood is zero the camera's parent rolls toward 270 degrees on z, tipping the
          // view onto its side.
          if (PlayerRManager.player.blood <=0)
          {
              Vector3 camEuler = mainCamTransform.parent.eulerAngles;
              camEuler.z = 270;
              mainCamTransform.parent.eulerAngles = Vector3.Slerp(mainCamTransform.parent.eulerAngles, camEuler, Time.deltaTime * 45f);
          }

		Ironsights ironSights = GetComponent("Ironsights") as Ironsights;
		FPSRigidBodyWalker walker = GetComponent("FPSRigidBodyWalker") as FPSRigidBodyWalker;
		PlayerWeapons weaponScript = weaponObj.GetComponent("PlayerWeapons") as PlayerWeapons;
		// The current weapon's behavior drives zoom permission, crosshair hiding and reload checks
		// below.
		WeaponBehavior weaponBehavior = weaponScript.weaponOrder[weaponScript.currentWeapon].GetComponent("WeaponBehavior") as WeaponBehavior;
		// RELOAD LEVEL
		if (Input.GetKey(restartScene) && !restarting)
		{
			// Time scale is reset first so the fade runs at normal speed even from pause or bullet
			// time.
			Time.timeScale = 1.0f;
			GameObject levelLoadObj = Instantiate(levelLoadFadeObj) as GameObject;
			(levelLoadObj.GetComponent("LevelLoadFade") as LevelLoadFade).FadeAndLoadLevel(Color.black, 0.5f, false);
			// Set before disabling scripts so the restart key cannot start a second reload.
			restarting = true;
			foreach (GameObject child in children)
			{
				foreach (MonoBehaviour script in child.GetComponentsInChildren<MonoBehaviour>())
				{
					MonoBehaviour monoScript = (script as MonoBehaviour);
					if (monoScript != null)
					{
						monoScript.enabled = false;
					}
				}

			}
		}
    // bZoom is the UI zoom button flag; FixedUpdateDelay clears it at the end of each step, so it
    // counts as held only in steps where it was set again.
    if (PlayUI.playUIScript.bZoom && (weaponBehavior.canZoom && !walker.climbing || weaponBehavior.canZoom && !walker.lowerGunForClimb))
    {
      if (!zoomStartState)
      {
        zoomStart = Time.time;
        zoomStartState = true;
        zoomEndState = false;
        // zoomEnd holds the previous release, so this difference is not positive and every new
        // press toggles zoom.
        if (zoomEnd - zoomStart < zoomDelay * Time.timeScale)
        {
          if (!zoomed)
            zoomed = true;
          else
            zoomed = false;
        }
      }
    }
    else
    {
      if (!zoomEndState)
      {
        zoomEnd = Time.time;
        zoomEndState = true;
        zoomStartState = false;
        // A release after holding longer than zoomDelay ends zoom: delay 0 acts as hold, 999 as
        // toggle, and 0.4 lets a tap toggle while a long hold works as hold.
        if (zoomEnd - zoomStart > zoomDelay * Time.timeScale)
          zoomed = false;
      }
    }
		
		// zoomBtnState turns the zoomed-to-unzoomed change into one timestamp in zoomStopTime.
		if (zoomed)
			zoomBtnState = false;
		else if (!zoomBtnState)
		{
			zoomStopTime = Time.time;
			zoomBtnState = true;
		}

		// CROSSHAIR VISIBILITY
		if (ironSights.reloading || zoomed)
		{
			// Melee and unarmed weapons keep their crosshair while reloading or zoomed.
			if (weaponBehavior.meleeSwingDelay == 0 && !weaponBehavior.unarmed)
			{
				if (crosshairVisibleState)
				{
					(CrosshairGuiObjInstance.GetComponent("GUITexture") as GUITexture).enabled = false;
					crosshairVisibleState = false;
				}
			}
		}
		else if ((weaponBehavior.bulletsPerClip != weaponBehavior.bulletsToReload && weaponBehavior.reloadLastStartTime + weaponBehavior.reloadLastTime < Time.time) ||
			weaponBehavior.bulletsPerClip == weaponBehavior.bulletsToReload)
		{
			// The crosshair comes back only when reloading has ended and at least 0.2 seconds
			// after zoom stopped.
			if (!crosshairVisibleState && zoomStopTime + 0.20f < Time.time)
			{
				(CrosshairGuiObjInstance.GetComponent("GUITexture") as GUITexture).enabled = true;
				crosshairVisibleState = true;
			}
		}

		// This alpha is set every step from the weapon, so it overrides the value Start picked
		// from crosshairEnabled.
		if (weaponBehavior.showAimingCrosshair)
			{
				reticleColor.a = 0.25f;
				(CrosshairGuiObjInstance.GetComponent("GUITexture") as GUITexture).color = reticleColor;
			}
		else
			{
				reticleColor.a = 0;
				(CrosshairGuiObjInstance.GetComponent("GUITexture") as GUITexture).color = reticleColor;
			}

		// Pickup targeting runs only when not reloading, not in a last reload and not switching
		// weapons.
		if (!ironSights.reloading && !weaponBehavior.lastReload && !weaponScript.switching)
		{
			// It also needs the player not running forward and 0.4 seconds since sprinting
			// stopped; otherwise the aiming reticle is restored.
			if (!walker.canRun || walker.inputY == 0)
			{
				if (walker.sprintStopTime + 0.4f < Time.time)
				{
					RaycastHit hit = new RaycastHit();
					// Subtracting the camera position leaves just the forward vector, so after
					// normalizing the ray points straight ahead with range 2 + playerHeightMod.
					Vector3 raydir = (mainCamTransform.position + mainCamTransform.forward * (5 + (walker.playerHeightMod * 0.25f)) - mainCamTransform.position);
					if (Physics.Raycast(mainCamTransform.position, raydir.normalized, out hit, 2 + walker.playerHeightMod, rayMask))
					{
						if (hit.collider.gameObject.tag == "Usable")
						{
							if (pickUpBtnState && Input.GetKey(use))
							{
								// Both messages go up the hierarchy without requiring a receiver,
								// so one use press serves pickups and activatable objects alike.
								hit.collider.SendMessageUpwards("PickUpItem", SendMessageOptions.DontRequireReceiver);
								hit.collider.SendMessageUpwards("ActivateObject", SendMessageOptions.DontRequireReceiver);
								pickUpBtnState = false;
                walker.cancelSprint = true;
							}
							// The reticle texture is chosen only when use was not pressed this
							// step; otherwise the last chosen texture stays.
							if (pickUpBtnState)
							{
								if (hit.collider.gameObject.GetComponent("WeaponPickup") != null)
								{
									WeaponBehavior temp = weaponScript.weaponOrder[(hit.collider.gameObject.GetComponent("WeaponPickup") as WeaponPickup).weaponNumber].GetComponent("WeaponBehavior") as WeaponBehavior;
									WeaponPickup pickup = (hit.collider.gameObject.GetComponent("WeaponPickup") as WeaponPickup);
									// When the inventory is full and this weapon would add to the
									// count, a weapon not yet owned shows the swap reticle if
									// useSwapReticle is on.
									if (weaponScript.totalWeapons == weaponScript.maxWeapons && temp.addsToTotalWeaps)
									{
										if (!temp.haveWeapon && !temp.dropWillDupe)
										{
											if (!useSwapReticle)
											{
												if (pickup.weaponPickupReticle != null)
													pickupTex = pickup.weaponPickupReticle;
												else
													pickupTex = pickupReticle;
											}
											else
											{
												pickupTex = swapReticle;
											}
										}
										else if (!pickup.removeOnUse)
										{
											pickupTex = noPickupReticle;
										}
										else
										{
											if (pickup.weaponPickupReticle != null)
												pickupTex = pickup.weaponPickupReticle;
											else
												pickupTex = pickupReticle;
										}
									}
									else if ((!temp.haveWeapon && !temp.dropWillDupe) || pickup.removeOnUse)
									{
										if (pickup.weaponPickupReticle != null)
											pickupTex = pickup.weaponPickupReticle;
										else
											pickupTex = pickupReticle;
									}
									else
									{
										pickupTex = noPickupReticle;
									}
								}
								else if (hit.collider.gameObject.GetComponent("HealthPickup") != null)
								{
                                    // Health and ammo pickups use their own reticle when one is
                                    // assigned, else the default pickup reticle.
                                    HealthPickup pickup = (hit.collider.gameObject.GetComponent("HealthPickup") as HealthPickup);									
									if (pickup.healthPickupReticle != null)
										pickupTex = pickup.healthPickupReticle;
									else
										pickupTex = pickupReticle;
								}
								else if (hit.collider.gameObject.GetComponent("AmmoPickup") != null)
								{
									AmmoPickup pickup = (hit.collider.gameObject.GetComponent("AmmoPickup") as AmmoPickup);
									if (pickup.ammoPickupReticle != null)
										pickupTex = pickup.ammoPickupReticle;
									else
										pickupTex = pickupReticle;
								}							
								else
									pickupTex = pickupReticle;
							}
							// Any usable object switches the crosshair to pickupTex with the
							// half-transparent pickup color.
							UpdateReticle(false);
						}
						else
						{
							if (crosshairTextureState)
							{
								UpdateReticle(true);
							}
						}
					}
					else
					{
						if (crosshairTextureState)
						{
							UpdateReticle(true);
						}
					}
				}
				else
				{
					if (crosshairTextureState)
					{
						UpdateReticle(true);
					}
				}
			}
			else
			{
				if (crosshairTextureState)
				{
					UpdateReticle(true);
				}
			}
		}
		else
		{
			if (crosshairTextureState)
			{
				UpdateReticle(true);
			}
		}
		
		// Recorded after the raycast so that in the next step pickUpBtnState shows whether use was
		// already held.
		if (Input.GetKey(use))
		{
			pickUpBtnState = false;
		}
		else
		{
			pickUpBtnState = true;
		}
    FixedUpdateDelay();
	}
  //Cancel Button CeckBtn View change
  private void FixedUpdateDelay()
  {
    // Clears the UI button flags each physics step, so the UI must set them again for them to
    // count as still pressed.
    PlayUI.playUIScript.bZoom = false;
    PlayUI.playUIScript.bCrouch = false;
    PlayUI.playUIScript.bJump = false;
  }
	// HEALTH CLUSTER
	public void HealPlayer(float healAmt)
	{
	}

	void Start()
	{
		// Caches the main camera that ApplyDamage, Die and FixedUpdate read through
		// mainCamTransform.
		mainCamTransform = Camera.main.transform;
		Time.timeScale = 1.0f;

		// Turns off collisions between the listed physics layer pairs for the whole scene.
		Physics.IgnoreLayerCollision(11, 12);
		Physics.IgnoreLayerCollision(12, 12);
		Physics.IgnoreLayerCollision(11, 9);
		Physics.IgnoreLayerCollision(9, 13);
		Physics.IgnoreLayerCollision(8, 13);
		Physics.IgnoreLayerCollision(8, 12);
		Physics.IgnoreLayerCollision(8, 11);
		Physics.IgnoreLayerCollision(8, 10);
		Physics.IgnoreLayerCollision(8, 9);

		// The true flag differs from the restart call, which passes false.
		GameObject levelLoadObj = Instantiate(levelLoadFadeObj) as GameObject;
		(levelLoadObj.GetComponent("LevelLoadFade") as LevelLoadFade).FadeAndLoadLevel(Color.black,0.5f, true);
		healthGuiObjInstance = Instantiate(healthGuiObj, Vector3.zero, transform.rotation) as GameObject;
		helpGuiObjInstance = Instantiate(helpGuiObj, Vector3.zero, transform.rotation) as GameObject;
		// The crosshair GUI is placed at 0.5, 0.5 so its texture sits in the screen center.
		CrosshairGuiObjInstance = Instantiate(CrosshairGuiObj, new Vector3(0.5f, 0.5f, 0), transform.rotation) as GameObject;
		// Pickup reticles are drawn at half alpha; the aiming reticle gets 0.25, or 0 when the
		// crosshair is disabled.
		pickupReticleColor.a = 0.5f;
		if (crosshairEnabled)
			reticleColor.a = 0.25f;
		else
		{
			reticleColor.a = 0;
			(CrosshairGuiObjInstance.GetComponent("GUITexture") as GUITexture).color = reticleColor;
		}
		HealthText health = healthGuiObjInstance.GetComponent("HealthText") as HealthText;
		HealthText[] healths = healthGuiObjInstance.GetComponentsInChildren<HealthText>();

    isFirstRevive4Blood = true;
	}


	void Update()
	{
		Ironsights ironSights = GetComponent("Ironsights") as Ironsights;
		AudioSource[] sources = GetComponents<AudioSource>();
		// The first AudioSource on this object plays the bullet-time sounds, so one must exist.
		AudioSource aSource = sources[0];
		
		// PAUSE GAME
		if (Input.GetKeyDown(pauseGame))
		{

			// Pausing stores the current scale, including a bullet-time value, so unpausing
			// restores it exactly.
			if (Time.timeScale > 0f)
			{
				pausedTime = Time.timeScale;
				Time.timeScale = 0f;
			}
			else
			{
				Time.timeScale = pausedTime;
			}
		}

		// BULLET TIME
		if (Input.GetKeyDown(enterBulletTime))
		{
			if (!bulletTimeActive)
			{
				aSource.clip = enterBulletTimeFx;
				aSource.PlayOneShot(aSource.clip, 1);
				bulletTimeActive = true;
			}
			else
			{
				aSource.clip = exitBulletTimeFx;
				aSource.PlayOneShot(aSource.clip, 1);
				bulletTimeActive = false;
			}
		}
		// ADJUST BULLET TIME SFX PITCH
		aSource.pitch = Time.timeScale;

		// While paused time scale stays at zero; otherwise it moves toward bulletTimeSpeed or 1 by
		// up to 3 units per second of scaled time.
		if (Time.timeScale > 0f)
		{
			if (bulletTimeActive)
			{
				Time.timeScale = Mathf.MoveTowards(Time.timeScale, bulletTimeSpeed, Time.deltaTime * 3);
			}
			else
			{
				// Within 0.05 of 1 it snaps straight to 1 rather than creeping the rest of the
				// way.
				if (1f - Mathf.Abs(Time.timeScale) > 0.05f)
				{
					Time.timeScale = Mathf.MoveTowards(Time.timeScale, 1f, Time.deltaTime * 3);
				}
				else
				{
					Time.timeScale = 1.0f;
				}
			}
		}

		//KEY BINDING FIX
		switch (ironSights.zoomMode)
		{
			// Sets the zoomDelay that FixedUpdate compares with press and release times.
			case Ironsights.zoomType.hold:
				{
					zoomDelay = 0f;
					break;
				}
			case Ironsights.zoomType.toggle:
				{
					zoomDelay = 999;
					break;
				}
			case Ironsights.zoomType.both:
				{
					zoomDelay = 0.4f;
					break;
				}
		}

    //Editor***************
    if (Application.platform == RuntimePlatform.WindowsEditor)
    {
      if (Input.GetKey("w"))
        transform.Translate(Vector3.forward * Time.deltaTime * GameR.Instance.moveSpeed);
      else if (Input.GetKey("s"))
        transform.Translate(-Vector3.forward * Time.deltaTime * GameR.Instance.moveSpeed);
      else if (Input.GetKey("a"))
        transform.Translate(Vector3.left * Time.deltaTime * GameR.Instance.moveSpeed);
      else if (Input.GetKey("d"))
        transform.Translate(Vector3.right * Time.deltaTime * GameR.Instance.moveSpeed);
    }
	} // end Update
  public void MovePlayer()
  {
    // Joystick readings under 0.15 on both axes count as a dead zone.
    Vector2 moveDirection = GamePlayR.move.leftJoystick.position;
    if ((Mathf.Abs(moveDirection.y) < 0.15f && Mathf.Abs(moveDirection.x) < 0.15f))
    {
    }
    else
    {
      Vector3 forward = (((Vector3.forward * moveDirection.y) + (Vector3.right * moveDirection.x)).normalized);
    }
  }

	/// <summary>
	/// false shows pickupTex with the pickup color; true restores the aiming reticle and its color.
	/// </summary>
	void UpdateReticle(bool reticleType)
	{
		if (!reticleType)
		{
			(CrosshairGuiObjInstance.GetComponent("GUITexture") as GUITexture).texture = pickupTex;
			(CrosshairGuiObjInstance.GetComponent("GUITexture") as GUITexture).color = pickupReticleColor;
			crosshairTextureState = true;
		}
		else
		{
			(CrosshairGuiObjInstance.GetComponent("GUITexture") as GUITexture).texture = aimingReticle;
			(CrosshairGuiObjInstance.GetComponent("GUITexture") as GUITexture).color = reticleColor;
			crosshairTextureState = false;
		}
	}

}
