/*
 * Runs the in-game HUD: Awake caches the single static instance, the weapon root and the health
 * label and hides the scope widgets, then ShowPlay opens the HUD, reads the decoy and grenade
 * cooldown lengths and does a first refresh. Each frame, Update blinks the icons of items that
 * have run out and shades the decoy cooldown, and it refreshes the labels through updatePlayData
 * while the fire button is held. PlayBtnResponse acts on the button name that BtnClick recorded:
 * it buys items with coins, opens the ad popup, revives, switches weapons and toggles the sniper
 * scope. Gun index 8 is handled as the grenade slot, and the scene weapon list (weaponOrder) is
 * indexed one past the manager's gun index. ShowTime runs a once-per-second countdown in timed
 * modes and opens the revive or game-over screen when it reaches zero.
 */
using System.Collections;
using UnityEngine;

public class PlayUI : MonoBehaviour
{

    public GameObject playUI;
    public GameObject sniperShot;
    public UISlider cameraFovS;
    public GameObject bigAimObj;//大瞄准镜
    public GameObject slight;
    /// <summary>
    /// Slider value captured in Awake, before the slider is hidden.
    /// </summary>
    private float preCameraFovSV;
    public UILabel gunClip;
    public UILabel medicalCount;
    public UILabel coinsCount;
    public UILabel eggCount;
    public UILabel gCount;
    public UILabel killCount;
    public UISprite medicalSS;
    public UISprite clipSS;
    public UISprite gSS;
    public UISprite eggSS;
    /// <summary>
    /// Last flip times for the blink routines: timeS for SSColor, timeS2 for SSColor2 and timeS3
    /// for SSColor3. Each stays 0 until its icon first blinks, and the blink routines use that to
    /// skip forcing white on icons that never blinked.
    /// </summary>
    private float timeS = 0;
    private float timeS2 = 0;
    private float timeS3 = 0;
    private float switchWTime = 0;
    /// <summary>
    /// Time the last decoy throw was attempted. The start value of -100 makes Time.time - (-100)
    /// exceed the default 60-second cooldown, so the decoy is ready at level start.
    /// </summary>
    private float eggStartCoolTime = -100;
    /// <summary>
    /// Grenade cooldown start and length are public statics. ShowPlay overwrites gCoolTime from the
    /// grenade prop's power.
    /// </summary>
    public static float gStartCoolTime = -100;
    public static float gCoolTime = 10;
    private float eggCoolTime = 60;
    /// <summary>
    /// Reciprocals of the cooldown lengths, used to turn elapsed seconds into a 0..1 fill fraction.
    /// ShowPlay resets them to 1 / cooldown, and the start value 0.017 is close to 1/60, which
    /// matches the default 60-second decoy cooldown.
    /// </summary>
    private float gCoolTime2 = 0.1f;
    private float eggCoolTime2 = 0.017f;
    public GameObject egg;
    public UISlider bloodSlider;
    public UISprite eggCool;
    public UISprite gCool;
    public GameObject eggBtn;
    public GameObject snperIcon;
    [HideInInspector]
    public bool bHide = false;
    public UISprite genageSprite;
    public UISprite tjWpSprite;
    public UILabel curLevel;
    private int curTjWeapon;
    private float tjWpScaleX = 0;
    private float tjWpScaleY = 0;
    public GameObject ydPanel;
    public UILabel leftTime;
    public UILabel task;
    public UILabel taskname;
    /// <summary>
    /// Set in Awake. Other code and this class's own handlers reach the HUD through this field.
    /// </summary>
    public static PlayUI playUIScript;

    [HideInInspector]
    public bool bReload = false;
    [HideInInspector]
    public bool bJump = false;
    [HideInInspector]
    public bool bCrouch = false;
    [HideInInspector]
    public bool bZoom = false;
    /// <summary>
    /// True while the scope overlay is shown (bigAimObj, slight and the FOV slider visible, weapon
    /// mesh hidden).
    /// </summary>
    [HideInInspector]
    public bool bSight = false;

    public GameObject weaponObj;
    public TweenAlpha bloodTweenAlpha;
    /// <summary>
    /// True between a scoped shot and the scope coming back in HideWpFromSniper. While it is set,
    /// the Zoom button is ignored.
    /// </summary>
    private bool bShooting = false;
    public GameObject popup01;
    public GameObject ReviveObj;
    public GameObject vedioReviveBtnObj;
    public GameObject priceReviveBtnObj;
    public GameObject bloodReviveObj;
    public GameObject timeReviveObj;
    public GameObject timeVedioReviveBtnObj;
    public GameObject timePriceReviveBtnObj;
    public GameObject AddBulletClipObj;
    public GameObject bombTipsObj;
    public GameObject Arms;
    public GameObject Lvup_effects;
    public GameObject Medical_effects;
    public float hideMedical_effects = 0;
    public GameObject Medical_eff;
    /// <summary>
    /// Set to true once the rewarded-item ad either succeeds or is cancelled. After that, running
    /// out of medkits or grenades with no coins no longer opens popup01. Being static, it would
    /// keep its value across scene loads, so Awake resets it.
    /// </summary>
    public static bool flag=false; 
    /// <summary>
    /// Seconds left on the current countdown, written by ShowTime. A video revive after death in
    /// sniper mode adds it to a fresh 60 seconds.
    /// </summary>
    public int residueTime;
    /// <summary>
    /// The first time-out revive offers the video button, and each later one offers only the paid
    /// button.
    /// </summary>
    private bool isFirstRevive4Time = true;

    public void setmedical_effects(bool istrue){
        Medical_effects.SetActive(istrue);
    }
    /// <summary>
    /// Caches playUIScript, weaponObj and bloodLabel, which Update, ShowPlay and updatePlayData
    /// dereference, so it has to run before them.
    /// </summary>
    private void Awake()
    {

        GameR.Instance.ChangeLanguage(GameR.Instance.ischineseinUI2);
        StatisticsTool.instance.startGameLevels(GameR.mapManager.curMapIndex, GangsterManagerS.curSelectLevel);
        playUIScript = this;
        preCameraFovSV = cameraFovS.sliderValue;
        // Maps the 0..1 slider position linearly into the fovmin..fovmax range. For example, with
        // fovmin 20 and fovmax 60, a slider at 0.5 gives 0.5 * 40 + 20 = 40.
        GameR.fov = cameraFovS.sliderValue * (GameR.fovmax - GameR.fovmin) + GameR.fovmin;
        cameraFovS.gameObject.SetActive(false);
        bigAimObj.SetActive(false);
        slight.SetActive(false);
        Debug.Log(tjWpSprite);
        ydPanel.SetActive(false);
        GameR.SetGameState(GameState.GAMEPLAY);
        // Overwrites any Inspector value with the weapon root held by CameraKick on the main
        // camera. The weapon-switch code searches under this object.
        weaponObj = Camera.main.transform.GetComponent<CameraKick>().weaponObj;
        popup01.SetActive(false);
        isFirstRevive4Time = true;
        // Health label under the blood slider. updatePlayData writes "current/100" into it.
        bloodLabel = bloodSlider.GetComponentInChildren<UILabel>();
		
		flag = false;
        LvupSet(false);
        Medical_effects.SetActive(false);

    }
    private bool isBoom = false;
    /// <summary>
    /// Passing false does nothing and leaves any visible tip as it is. Passing true rewinds the
    /// fade tween and plays it again, so repeated calls restart the tip.
    /// </summary>
    public void ShowBombTips(bool bShow)
    {
        if (bShow)
        {
            bombTipsObj.SetActive(true);
            bombTipsObj.GetComponent<TweenAlpha>().ResetToBeginning();
            bombTipsObj.GetComponent<TweenAlpha>().PlayForward();
        }
    }
    /// <summary>
    /// Keeps the effect object and LevelManager's upgrade flag in step. ShowTime clears both when
    /// the sniper-mode time-out revive screen opens.
    /// </summary>
    public void LvupSet(bool isup)
    {
        Lvup_effects.SetActive(isup);
        LevelManager.instance.isupgrade = isup;
    }
    private void Update()
    {
        PropR prop = GameR.propManager.getCurSelectedGrenades();
        if (prop != null)
        {

        }

        // The medkit, decoy and clip or grenade icons each blink on their own half-second timer.
        SSColor3(medicalSS, GameR.propManager.getMedical().getCount());
        SSColor2(eggSS, GameR.propManager.getDecoy().getCount());
        // The grenade icon and the clip icon share SSColor's timer, and only the one for the
        // current slot is driven each frame.
        if (PlayerRManager.player.curSelectedGun == 8)
        {

            SSColor(gSS, GameR.propManager.getCurSelectedGrenades().getCount());

        }
        else
        {
            SSColor(clipSS, GameR.weaponManager.GetCurSelectWeapon().getClips());
        }

        GameMode mode = GameR.modeManager.curMode;

        // Decoy cooldown shading: fillAmount falls from 1 to 0 over the cooldown. For example, 15
        // s after a throw with a 60 s cooldown, it is 1 - 15 * (1/60) = 0.75.
        if (Time.time - eggStartCoolTime <= eggCoolTime)
        {

            // Activation is toggled only when it changes, not every frame.
            if (!eggCool.gameObject.active)
            {
                eggCool.gameObject.SetActiveRecursively(true);
            }
            eggCool.fillAmount = 1 - (Time.time - eggStartCoolTime) * eggCoolTime2;

        }
        else
        {
            if (eggCool.gameObject.active)
            {
                eggCool.gameObject.SetActiveRecursively(false);
            }
        }
        // Labels refresh every frame only while fire is held. Other actions that change counts
        // call updatePlayData themselves.
        if (FireBtnClick.bPressedFireBtn)
        {
            updatePlayData();
        }

    }

    /// <summary>
    /// Blinks a sprite for the medkit count. While count is 0 or less, the color flips between
    /// white and red whenever more than 0.5 s has passed since the last flip. Once count is
    /// positive again, the sprite is forced white, but only if it has blinked at least once (timeS3
    /// not 0).
    /// </summary>
    public void SSColor3(UISprite ss, int count)
    {
        if (count <= 0)
        {
            if (Time.time - timeS3 > 0.5f)
            {
                timeS3 = Time.time;
                if (ss.color == Color.white)
                {
                    ss.color = Color.red;
                }
                else
                {
                    ss.color = Color.white;
                }
            }
        }
        else
        {
            if (timeS3 != 0)
            {
                ss.color = Color.white;
            }
        }
    }
    /// <summary>
    /// Same blink rule as SSColor3, but with its own timer timeS2. Update uses it for the decoy
    /// icon.
    /// </summary>
    public void SSColor2(UISprite ss, int count)
    {
        if (count <= 0)
        {
            if (Time.time - timeS2 > 0.5f)
            {
                timeS2 = Time.time;
                if (ss.color == Color.white)
                {
                    ss.color = Color.red;
                }
                else
                {
                    ss.color = Color.white;
                }
            }
        }
        else
        {
            if (timeS2 != 0)
            {
                ss.color = Color.white;
            }
        }
    }
    /// <summary>
    /// Same blink rule as SSColor3, with timer timeS. The clip and grenade icons share this timer,
    /// so switching slots carries the blink phase over.
    /// </summary>
    public void SSColor(UISprite ss, int count)
    {
        if (count <= 0)
        {
            if (Time.time - timeS > 0.5f)
            {
                timeS = Time.time;
                if (ss.color == Color.white)
                {
                    ss.color = Color.red;
                }
                else
                {
                    ss.color = Color.white;
                }
            }
        }
        else
        {
            if (timeS != 0)
            {
                ss.color = Color.white;
            }
        }
    }


    /// <summary>
    /// Rewrites every HUD label from the managers' current state and picks which mode panels are
    /// visible. Many handlers call it right after changing counts.
    /// </summary>
    public void updatePlayData()
    {
        Debug.Log("sssssssssssss");
        WeaponR wp = GameR.weaponManager.GetCurSelectWeapon();
        // The sniper overlay shows for sniper weapons except the one whose name is "DEAGLE".
        if (wp.bSniper && !wp.getName().Equals("DEAGLE"))
        {
            sniperShot.SetActive(true);
        }
        else
        {
            sniperShot.SetActive(false);
        }

        // The grenade slot shows one total. For example, 2 loose plus 1 clip of 6 shows "8". The
        // set calls then write the same values back through the setters.
        if (GameR.weaponManager.getCurSelectedGun() == 8)
        {
            gunClip.text = string.Empty + (wp.bullets + wp.clips * wp.bulletsPerClip) + "  ";
            wp.setBullets(wp.bullets, false);
            wp.setClips(wp.clips, false);
        }
        else
        {
            // Other guns show loaded rounds over spare clips, for example "12/3".
            gunClip.text = string.Empty + wp.bullets + "/" + wp.clips;
        }

        medicalCount.text = "X" + GameR.propManager.getMedical().getCount();
        coinsCount.text = string.Empty + PlayerRManager.player.coins;
        eggCount.text = "X" + GameR.propManager.getDecoy().getCount();
        // Health is truncated to an int and then scaled onto the 0..1 slider. For example, 73.6
        // becomes 73, which gives 0.73.
        bloodSlider.sliderValue = (int)PlayerRManager.player.blood * 0.01f;
        bloodLabel.text = (int)PlayerRManager.player.blood + "/" + 100;
        WeaponR g = GameR.weaponManager.GetWeapon(8);
        // The grenade count always comes from weapon 8, whatever gun is selected.
        gCount.text = "X" + (g.clips * g.bulletsPerClip + g.bullets);
        // Each mode picks its kill counter and which of the level, task and timer panels are
        // visible. EliteMode shows kills with no total and leaves the other panels as they were. A
        // mode not listed changes none of these labels.
        switch (GameR.modeManager.curMode)
        {
            case GameMode.CompetitiveMode:
                killCount.text = string.Empty + GangsterQModeManager.killedCount + "/" + GangsterQModeManager.gangstersCount;
                curLevel.transform.parent.gameObject.SetActive(false);
                taskname.transform.parent.gameObject.SetActive(false);
                leftTime.transform.parent.gameObject.SetActive(false);
                break;
            case GameMode.KnifeMode:
                killCount.text = string.Empty + GangsterQModeManager.killedCount + "/" + GangsterQModeManager.gangstersCount;
                curLevel.transform.parent.gameObject.SetActive(false);
                taskname.transform.parent.gameObject.SetActive(false);
                leftTime.transform.parent.gameObject.SetActive(false);
                break;
            case GameMode.ZombieMode:
                int count = ZombieQModeManager.zombiesCount + ZombieQModeManager.bossCount + ZombieQModeManager.mediumBossCount;
                killCount.text = string.Empty + ZombieQModeManager.killedCount + "/" + count;
                curLevel.transform.parent.gameObject.SetActive(true);
                curLevel.text = string.Empty + ZombieQModeManager.curSelectLevel;
                break;
            case GameMode.EliteMode:
                killCount.text = string.Empty + EliteQModeManager.killedCount;
                curLevel.transform.parent.gameObject.SetActive(false);
                break;
            case GameMode.BreakBomb:
                killCount.text = string.Empty + BreakBombModeManager.killedCount + "/" + BreakBombModeManager.gangstersCount;
                curLevel.transform.parent.gameObject.SetActive(true);
                curLevel.text = "L" + BreakBombModeManager.curSelectLevel;
                task.text = string.Empty + BreakBombModeManager.hasBreakedBombCount + "/" + BreakBombModeManager.needBreakBombCount;
                taskname.transform.parent.gameObject.SetActive(false);
                leftTime.transform.parent.gameObject.SetActive(true);
                break;
            case GameMode.SniperMode:

                killCount.text = string.Empty + GangsterManagerS.gCountKilled_DefaultMode + "/" + GangsterManagerS.gCountOneLevel_DefaultMode;
                curLevel.transform.parent.gameObject.SetActive(true);
                curLevel.text = "L" + GangsterManagerS.curSelectLevel;
                leftTime.transform.parent.gameObject.SetActive(true);
                break;
            case GameMode.HostageRescue:
                killCount.text = string.Empty + HostageRescueModeManager.killedCount + "/" + HostageRescueModeManager.gangstersCount;
                curLevel.transform.parent.gameObject.SetActive(true);
                curLevel.text = "L" + HostageRescueModeManager.curSelectLevel;
                task.text = string.Empty + HostageRescueModeManager.hasRescueHostageCount + "/" + HostageRescueModeManager.needRescueHostageCount;
                taskname.text = "Hostages:";
                taskname.transform.parent.gameObject.SetActive(true);
                leftTime.transform.parent.gameObject.SetActive(true);
                break;

        }
        if (GameR.weaponManager.isJujiCurSelectGun())
        {
            snperIcon.SetActiveRecursively(true);
        }
        else
        {
            snperIcon.SetActiveRecursively(false);
        }
    }

    /// <summary>
    /// Shows a rewarded ad. On success it grants one grenade or one medkit, chosen by isBoom, which
    /// the handler that opened popup01 set (true from GenageBtn, false from MedicalBtn).
    /// </summary>
    public void BuyBoomOrMe()
    {
        int i = (int)AdTool.AdShowType.VideoAd14;

        System.Action success = delegate
        {
            if (isBoom)
            {
                PropR prop = GameR.propManager.getCurSelectedGrenades();
                prop.setCount(prop.getCount() + 1, false);

                // Adds one grenade to the total held by weapon 8, then repacks the total into
                // clips of 6. For example, 11 + 1 = 12 gives 2 clips and 0 loose. Because the
                // loose count is 0, one clip is then moved into the scene weapon's magazine,
                // leaving 1 spare clip. Scene index 9 is slot 8 + 1.
                int wetotal = GameR.weaponManager.GetWeapon(8).getBullets() + GameR.weaponManager.GetWeapon(8).getClips() * GameR.weaponManager.GetWeapon(8).getBulletsPerClip() + 1;
                WeaponR wpR = GameR.weaponManager.GetWeapon(8);
                PlayerWeapons pw = Camera.main.transform.GetComponent<CameraKick>().weaponObj.GetComponent<PlayerWeapons>();
                WeaponBehavior cwp = pw.weaponOrder[9].GetComponent<WeaponBehavior>();

                wpR.setClips(wetotal / 6, false); wpR.setBullets(wetotal % 6, false);
                if (wpR.getBullets() == 0 && wpR.getClips() > 0)
                {
                    cwp.bulletsLeft = wpR.getBulletsPerClip();
                    wpR.setClips(wpR.getClips() - 1, false);
                    cwp.ammo = wpR.getClips();

                }
                else
                {
                    cwp.bulletsLeft = wpR.bullets;
                    cwp.ammo = wpR.getClips();
                }
                updatePlayData();
            }
            else
            {
                PropR prop = GameR.propManager.getMedical();
                prop.setCount(prop.getCount() + 1, false);
            }
            updatePlayData();
            // Success and cancel both set flag, so the no-coins popup is offered only until the ad
            // has been answered once.
            flag = true;
        };

        System.Action cancle = delegate
        {
            flag = true;
        };

        AdTool.ShowAdAndVideo((AdTool.AdShowType)i, success, cancle);

    }

    /// <summary>
    /// Closes the popup and resumes play. flag is not changed, so the popup can open again.
    /// </summary>
    public void CancleBuyBoomOrMe()
    {
        popup01.SetActive(false);
        GameR.SetGameState(GameState.GAMEPLAY);
    }

    /// <summary>
    /// Acts on the button name BtnClick stored last. A name that matches no branch does nothing.
    /// </summary>
    public void PlayBtnResponse()
    {
        string btnname = BtnClick.btnname;
        Debug.Log(btnname);
        if ("ReloadBtn".Equals(btnname))
        {
            // Reload applies only to non-grenade guns. When both the spare ammo and the magazine
            // of the scene weapon are empty, the game pauses and the ammo purchase panel opens.
            // Otherwise a reload is requested.
            if (GameR.weaponManager.getCurSelectedGun() != 8)
            {
                PlayerWeapons pw = Camera.main.transform.GetComponent<CameraKick>().weaponObj.GetComponent<PlayerWeapons>();
                WeaponBehavior cwp = pw.weaponOrder[GameR.weaponManager.getCurSelectedGun() + 1].GetComponent<WeaponBehavior>();
                if (cwp.ammo <= 0 && cwp.bulletsLeft <= 0)
                {
                    playUIScript.AddBulletClipObj.SetActive(true);
                    GameR.SetGameState(GameState.PAUSE);
                }
                else
                {
                    bReload = true;
                }
            }


        }
        else if ("Sniper".Equals(btnname))
        {

        }
        else if ("Pause".Equals(btnname))
        {
            PauseUI.pauseUIScript.ShowQPause();
        }
        else if ("cancleBtn".Equals(btnname))
        {
            ReviveObj.SetActive(false);
            PlayerRManager.GetPlayer().blood = 0;
            GameR.gameManager.bGameOver = true;
            GameR.gameManager.bWin = false;
            OverUI.overUIScript.ShowGameOver(0);
        }
        else if ("vedioReviveBtn".Equals(btnname))
        {
            // A video revive restores full health and gives the timer 60 seconds plus whatever was
            // left. For example, dying with 25 s left gives 85 s from now. StartShowTime is needed
            // because ShowTime stopped when the state left GAMEPLAY.
            AdTool.ShowAdAndVideo(AdTool.AdShowType.VideoAd07, delegate
            {
                ReviveObj.SetActive(false);
                QDT.qdt.showReviveMsg();
                GameR.SetGameState(GameState.GAMEPLAY);
                GangsterManagerS.timeLimit = 60 + residueTime;
                GangsterManagerS.playTime = Time.time;
                PlayerRManager.GetPlayer().blood = 100;
                SmoothMouseLook.smoothMouseLook.enabled = true;
                StartShowTime();
                updatePlayData();
            },null);
        }
        else if ("priceReviveBtn".Equals(btnname))
        {
            // The loading object stays visible while purchase 9 is pending, and both the success
            // and failure callbacks hide it.
            OverUI.overUIScript.loadDataObj.SetActive(true);
            PaymentTool.PurchaseProduct(9, "pos4", delegate
            {
                
                OverUI.overUIScript.loadDataObj.SetActive(false);
                ReviveObj.SetActive(false);
                QDT.qdt.showReviveMsg();
                GameR.SetGameState(GameState.GAMEPLAY);
                GangsterManagerS.timeLimit = 60 + residueTime;
                GangsterManagerS.playTime = Time.time;
                PlayerRManager.GetPlayer().blood = 100;
                SmoothMouseLook.smoothMouseLook.enabled = true;
                StartShowTime();
                updatePlayData();
            }, delegate
            {
                OverUI.overUIScript.loadDataObj.SetActive(false);
            });
        }
        else if ("timecancleBtn".Equals(btnname))
        {
            // Declining the time-out revive ends the game without touching health.
            ReviveObj.SetActive(false);
            GameR.gameManager.bGameOver = true;
            GameR.gameManager.bWin = false;
            OverUI.overUIScript.ShowGameOver(1);
        }
        else if ("timepriceReviveBtn".Equals(btnname))
        {
            // A paid time-out revive restarts the clock at a flat 60 seconds and leaves health as
            // it was. residueTime is ignored here.
            OverUI.overUIScript.loadDataObj.SetActive(true);
            PaymentTool.PurchaseProduct(9, "pos4", delegate
            {
                OverUI.overUIScript.loadDataObj.SetActive(false);
                ReviveObj.SetActive(false);
                QDT.qdt.showReviveMsg();
                GameR.SetGameState(GameState.GAMEPLAY);
                GangsterManagerS.timeLimit = 60;
                GangsterManagerS.playTime = Time.time;
                StartShowTime();
                updatePlayData();
            }, delegate
            {
                OverUI.overUIScript.loadDataObj.SetActive(false);
            });
        }
        else if ("timevedioReviveBtn".Equals(btnname))
        {
            // Free version of the time-out revive, with the same flat 60 seconds.
            AdTool.ShowAdAndVideo(AdTool.AdShowType.VideoAd07, delegate
            {
                OverUI.overUIScript.loadDataObj.SetActive(false);
                ReviveObj.SetActive(false);
                QDT.qdt.showReviveMsg();
                GameR.SetGameState(GameState.GAMEPLAY);
                GangsterManagerS.timeLimit = 60;
                GangsterManagerS.playTime = Time.time;
                StartShowTime();
                updatePlayData();
            },null);
        }
        else if ("GetFreeCoins".Equals(btnname))
        {

            BuyBoomOrMe();
        }
        else if ("NoBtn".Equals(btnname))
        {
            CancleBuyBoomOrMe();
        }
        else if ("Jump".Equals(btnname))
        {
            bJump = true;
        }
        else if ("Crouch".Equals(btnname))
        {
            // bCrouch is only ever raised, while bHide flips on each press.
            bCrouch = true;
            bHide = !bHide;
        }
        else if ("SwitchBtn".Equals(btnname))
        {
            // Clicks are disabled and ShowWp drops any scope before the switch. From the grenade
            // slot it returns to the main gun. Otherwise it toggles between the main and sub guns.
            // SelectWeapon takes the scene index, which is the gun index + 1.
            BtnClick.enableClick = false;
            ShowWp();
            if (GameR.weaponManager.getCurSelectedGun() == 8)
            {
                GameR.weaponManager.EquipeGun(GameR.weaponManager.getCurSelectedMainGun());
                PlayerWeapons pw = weaponObj.GetComponentInChildren<PlayerWeapons>();
                StartCoroutine(pw.SelectWeapon(GameR.weaponManager.getCurSelectedMainGun() + 1));
            }
            else
            {
                PlayerWeapons pw = weaponObj.GetComponentInChildren<PlayerWeapons>();
                Debug.Log(" + + ++ ++ + + + ++ + + " + GameR.weaponManager.getCurSelectedGun());
                if (GameR.weaponManager.getCurSelectedGun() == GameR.weaponManager.getCurSelectedMainGun())
                {
                    GameR.weaponManager.EquipeGun(GameR.weaponManager.getCurSelectedSubGun());
                    StartCoroutine(pw.SelectWeapon(GameR.weaponManager.getCurSelectedSubGun() + 1));
                }
                else
                {

                    GameR.weaponManager.EquipeGun(GameR.weaponManager.getCurSelectedMainGun());
                    StartCoroutine(pw.SelectWeapon(GameR.weaponManager.getCurSelectedMainGun() + 1));
                }
            }
            Debug.Log(GameR.weaponManager.getCurSelectedSubGun());
            Debug.Log(GameR.weaponManager.getCurSelectedMainGun());
            updatePlayData();
        }
        else if ("ClipCount".Equals(btnname))
        {
            // Buys clips for the held gun. Shop.Buy's result is used as the number bought, and 0
            // means nothing was bought. SetAmmo then pushes the new clip count into the scene
            // weapon.
            if (GameR.weaponManager.getCurSelectedGun() != 8)
            {
                WeaponR wp = GameR.weaponManager.GetCurSelectWeapon();
                int clipPrice = wp.getClipPrice();
                int buyCount = Shop.Buy(5, clipPrice);
                if (buyCount != 0)
                {
                    wp.setClips(wp.getClips() + buyCount, false);

                    StatisticsTool.instance.consumeGoods("Coins", buyCount * clipPrice, "pos4");
                    PlayerWeapons pw = Camera.main.transform.GetComponent<CameraKick>().weaponObj.GetComponent<PlayerWeapons>();
                    pw.weaponOrder[GameR.weaponManager.getCurSelectedGun() + 1].GetComponent<WeaponBehavior>().SetAmmo();
                    updatePlayData();
                }
            }
            else
            {
                // In the grenade slot this buys grenades instead and repacks the weapon total the
                // same way as BuyBoomOrMe. For example, 5 + 1 = 6 gives 1 clip and 0 loose, so
                // that clip is moved into the magazine, leaving 0 spare.
                PropR prop = GameR.propManager.getCurSelectedGrenades();
                int buyCount = Shop.Buy(5, prop.getPrice());
                if (buyCount != 0)
                {
                    prop.setCount(prop.getCount() + buyCount, false);
                    StatisticsTool.instance.consumeGoods("Coins", buyCount * prop.getPrice(), "pos4");
                    int wetotal = GameR.weaponManager.GetWeapon(8).getBullets() + GameR.weaponManager.GetWeapon(8).getClips() * GameR.weaponManager.GetWeapon(8).getBulletsPerClip() + buyCount;
                    PlayerWeapons pw = Camera.main.transform.GetComponent<CameraKick>().weaponObj.GetComponent<PlayerWeapons>();
                    WeaponBehavior cwp = pw.weaponOrder[GameR.weaponManager.getCurSelectedGun() + 1].GetComponent<WeaponBehavior>();
                    WeaponR wpR = GameR.weaponManager.GetCurSelectWeapon();

                    wpR.setClips(wetotal / 6, false); wpR.setBullets(wetotal % 6, false);
                    if (wpR.getBullets() == 0 && wpR.getClips() > 0)
                    {
                        cwp.bulletsLeft = wpR.getBulletsPerClip();
                        wpR.setClips(wpR.getClips() - 1, false);
                        cwp.ammo = wpR.getClips();

                    }
                    else
                    {
                        cwp.bulletsLeft = wpR.bullets;
                        cwp.ammo = wpR.getClips();
                    }
                    updatePlayData();
                }
            }
        }
        else if ("MedicalBtn".Equals(btnname))
        {
            // Uses a medkit for 40 health, capped at 100. For example, 75 + 40 = 115 is clamped to
            // 100. At full health it returns early without a refresh.
            PropR prop = GameR.propManager.getMedical();
            PlayerR pR = PlayerRManager.player;
            if (prop.getCount() > 0)
            {
                if (pR.blood < 100)
                {
                    pR.setBlood(pR.blood + 40);
                    if (pR.blood > 100)
                    {
                        pR.setBlood(100);
                    }
                    prop.setCount(prop.getCount() - 1, false);
                    StatisticsTool.instance.consumeGoods("Medical", 1, "pos4");

                    // Click input is turned off after drinking a medkit.
                    BtnClick.enableClick = false;
                    GameSoundResPlayR.gameSoundResPlayR.DrinkMedkitSound();
                }
                else
                {
                    return;
                }
            }
            else
            {
                // With no medkits, one is bought with coins. If that fails and the ad has not been
                // answered yet, the popup opens in medkit mode and the game pauses.
                int buyCount = Shop.Buy(5, prop.getPrice());
                if (buyCount != 0)
                {
                    prop.setCount(prop.getCount() + buyCount, false);
                    StatisticsTool.instance.buyGoods("Medical", buyCount, "pos4");
                    StatisticsTool.instance.consumeGoods("Coins", buyCount * prop.getPrice(), "pos4");
	
                }
                else
                {
                     if(!flag) {
                    isBoom = false;
                    popup01.SetActive(true);
                    GameR.SetGameState(GameState.PAUSE);
                    }
                }
            }
            updatePlayData();
        }
        else if ("GenageBtn".Equals(btnname))
        {
            // When another gun is held and no grenades are left, the press tries to buy grenades,
            // or opens the ad popup in grenade mode, and returns before StartShowTime.
            if (GameR.weaponManager.getCurSelectedGun() != 8)
            {
                Debug.Log(GameR.weaponManager.GetWeapon(8).getBullets());
                Debug.Log(GameR.weaponManager.GetWeapon(8).getClips());
                Debug.Log(GameR.weaponManager.GetWeapon(8).getBulletsPerClip());
                if (GameR.weaponManager.GetWeapon(8).getBullets() + GameR.weaponManager.GetWeapon(8).getClips() * GameR.weaponManager.GetWeapon(8).getBulletsPerClip() <= 0)
                {
                    PropR prop = GameR.propManager.getCurSelectedGrenades();
                    int buyCount = Shop.Buy(5, prop.getPrice());
                    if (buyCount != 0)
                    {
                        prop.setCount(prop.getCount() + buyCount, false);
                        StatisticsTool.instance.consumeGoods("Coins", buyCount * prop.getPrice(), "pos4");
                        int wetotal = GameR.weaponManager.GetWeapon(8).getBullets() + GameR.weaponManager.GetWeapon(8).getClips() * GameR.weaponManager.GetWeapon(8).getBulletsPerClip() + buyCount;
                        PlayerWeapons pw = Camera.main.transform.GetComponent<CameraKick>().weaponObj.GetComponent<PlayerWeapons>();
                        WeaponBehavior cwp = pw.weaponOrder[9].GetComponent<WeaponBehavior>();
                        WeaponR wpR = GameR.weaponManager.GetWeapon(8);

                        wpR.setClips(wetotal / 6, false); wpR.setBullets(wetotal % 6, false);
                        if (wpR.getBullets() == 0 && wpR.getClips() > 0)
                        {
                            cwp.bulletsLeft = wpR.getBulletsPerClip();
                            wpR.setClips(wpR.getClips() - 1, false);
                            cwp.ammo = wpR.getClips();

                        }
                        else
                        {
                            cwp.bulletsLeft = wpR.bullets;
                            cwp.ammo = wpR.getClips();
                        }
                        updatePlayData();
                    }
                    else
                    {
                        if(!flag) {
                        isBoom = true;
                        popup01.SetActive(true);
                        GameR.SetGameState(GameState.PAUSE);
                        }
                    }
                    return;

                }
                else
                {
                    // With grenades in stock, the press drops any scope and moves the player to
                    // slot 8, which is scene index 9.
                    ShowWp();
                    PlayerWeapons pw = weaponObj.GetComponentInChildren<PlayerWeapons>();
                    PlayerRManager.player.setCurSelectedGun(8);
                    StartCoroutine(pw.SelectWeapon(9));
                    updatePlayData();
                }
            }
            else
            {
                // While grenades are already held, the press buys more and repacks the total as in
                // ClipCount.
                PropR prop = GameR.propManager.getCurSelectedGrenades();
                int buyCount = Shop.Buy(5, prop.getPrice());
                if (buyCount != 0)
                {
                    prop.setCount(prop.getCount() + buyCount, false);
                    StatisticsTool.instance.consumeGoods("Coins", buyCount * prop.getPrice(), "pos4");
                    int wetotal = GameR.weaponManager.GetWeapon(8).getBullets() + GameR.weaponManager.GetWeapon(8).getClips() * GameR.weaponManager.GetWeapon(8).getBulletsPerClip() + buyCount;
                    PlayerWeapons pw = Camera.main.transform.GetComponent<CameraKick>().weaponObj.GetComponent<PlayerWeapons>();
                    WeaponBehavior cwp = pw.weaponOrder[GameR.weaponManager.getCurSelectedGun() + 1].GetComponent<WeaponBehavior>();
                    WeaponR wpR = GameR.weaponManager.GetCurSelectWeapon();

                    wpR.setClips(wetotal / 6, false); wpR.setBullets(wetotal % 6, false);
                    if (wpR.getBullets() == 0 && wpR.getClips() > 0)
                    {
                        cwp.bulletsLeft = wpR.getBulletsPerClip();
                        wpR.setClips(wpR.getClips() - 1, false);
                        cwp.ammo = wpR.getClips();

                    }
                    else
                    {
                        cwp.bulletsLeft = wpR.bullets;
                        cwp.ammo = wpR.getClips();
                    }
                    updatePlayData();
                }
                else
                {
                     if(!flag) {
                    isBoom = true;
                    popup01.SetActive(true);
                    GameR.SetGameState(GameState.PAUSE);
                    }
                }
            }
            // ShowWp's StopAllCoroutines also stops the countdown, so it is restarted here.
            StartShowTime();
        }
        else if ("Decoy".Equals(btnname))
        {
            // With no decoys left, the press only buys them. Otherwise the cooldown is checked,
            // and the cooldown start is reset even when Egg.bHasEgg prevents a new throw.
            PropR prop = GameR.propManager.getDecoy();
            if (prop.getCount() <= 0)
            {
                int buyCount = Shop.Buy(5, prop.getPrice());
                if (buyCount != 0)
                {
                    prop.setCount(prop.getCount() + buyCount, false);
                    updatePlayData();
                }
            }
            else
            {
                if (Time.time - eggStartCoolTime <= eggCoolTime)
                {
                    ShowMessage.msg.showMsg(GameR.Instance.GetCharStr("eCooling"));
                }
                else
                {
                    eggStartCoolTime = Time.time;
                    if (!Egg.bHasEgg)
                    {
                        Transform tr = PlayerRManager.player.playerController.transform;
                        Vector3 vec = tr.eulerAngles;
                        // Clearing pitch and roll keeps only the yaw, so the decoy is launched
                        // level in the facing direction with a 2500 force.
                        vec.z = vec.x = 0;
                        GameObject go = (Instantiate(GameR.propManager.getDecoy().pref, tr.position, Quaternion.Euler(vec.x, vec.y, vec.z))
                            as GameObject);
                        go.rigidbody.AddForce(go.transform.forward * 2500);
                        prop.setCount(prop.getCount() - 1, false);
                        Egg.liveTime = 10;
                        updatePlayData();
                    }
                }
            }
        }
        else if ("RecommandWP".Equals(btnname))
        {
            TJWpUI.tJWpUIScript.ShowRecommandWp(curTjWeapon);
        }
        else if ("NewGift".Equals(btnname))
        {
            NewPGiftUI.newpGiftUIScript.ShowNewPGiftUI(true);
        }
        else if ("Zoom".Equals(btnname))
        {
            // The switch sound plays on every press, but the toggle is skipped while a scoped shot
            // is still cycling. If the scope is up, ShowWp leaves it. Otherwise HideWp enters it,
            // and it does so only for sniper guns.
            BtnClick.enableClick = false;
            GameSoundResPlayR.gameSoundResPlayR.SwitchShotSound();
            if (!bShooting)
            {
                bZoom = true;
                if (bSight)
                {
                    ShowWp();
                    StartShowTime();
                }
                else
                {
                    HideWp();
                }
            }
        }
    }

    /// <summary>
    /// Runs after a shot while scoped. ShowWpDeleay2 drops the scope after 0.01 s, and
    /// HideWpFromSniper brings it back after the weapon's FRATES delay. bShooting blocks Zoom until
    /// the scope is back.
    /// </summary>
    public void ShowWpFromSniper()
    {
        if (bSight)
        {
            bShooting = true;
            StartCoroutine(HideWpFromSniper());
            StartCoroutine(ShowWpDeleay2());

        }

    }

    public IEnumerator HideWpFromSniper()
    {
        // Any ShowWp call during this wait cancels the scope return, since ShowWp stops all
        // coroutines.
        yield return new WaitForSeconds(GameR.weaponManager.GetCurSelectWeapon().FRATES);
        cameraFovS.gameObject.SetActive(true);
        bigAimObj.SetActive(true);
        bSight = true;
        slight.SetActive(true);
        PlayerWeapons pWs = Camera.main.transform.GetComponent<CameraKick>().weaponObj.GetComponent<PlayerWeapons>();
        WeaponBehavior cwp = pWs.weaponOrder[GameR.weaponManager.getCurSelectedGun() + 1].GetComponent<WeaponBehavior>();
        cwp.weaponMesh.SetActive(false);
        // The scope FOV is the slider times 37 plus fovmin. For example, with fovmin 10, a slider
        // at 0.5 gives 28.5.
        cwp.zoomFOV = cameraFovS.sliderValue * 37 + GameR.fovmin;

        bShooting = false;
    }

    /// <summary>
    /// Leaves the scope at once: it shows arms and the weapon mesh and resets zoomFOV to 60.
    /// StopAllCoroutines cancels any pending scope return and also the countdown, which the closing
    /// StartShowTime restarts.
    /// </summary>
    public void ShowWp()
    {
        StopAllCoroutines();
        Arms.SetActive(true);
        cameraFovS.gameObject.SetActive(false);
        bigAimObj.SetActive(false);
        bSight = false;
        slight.SetActive(false);
        Debug.Log(Camera.main.transform.GetComponent<CameraKick>().weaponObj);
        PlayerWeapons pw = Camera.main.transform.GetComponent<CameraKick>().weaponObj.GetComponent<PlayerWeapons>();
        WeaponBehavior cwp = pw.weaponOrder[GameR.weaponManager.getCurSelectedGun() + 1].GetComponent<WeaponBehavior>();
        cwp.zoomFOV = 60;
        cwp.weaponMesh.SetActive(true);
        bShooting = false;
        StartShowTime();
    }

    /// <summary>
    /// Delayed scope exit used after a scoped shot. Unlike ShowWp, it leaves Arms and the countdown
    /// alone.
    /// </summary>
    public IEnumerator ShowWpDeleay2()
    {
        yield return new WaitForSeconds(0.01f);
        cameraFovS.gameObject.SetActive(false);
        bigAimObj.SetActive(false);
        bSight = false;
        slight.SetActive(false);
        PlayerWeapons pw = Camera.main.transform.GetComponent<CameraKick>().weaponObj.GetComponent<PlayerWeapons>();
        WeaponBehavior cwp = pw.weaponOrder[GameR.weaponManager.getCurSelectedGun() + 1].GetComponent<WeaponBehavior>();
        cwp.zoomFOV = 60;
        cwp.weaponMesh.SetActive(true);
    }
    /// <summary>
    /// Same steps as ShowWpDeleay2, applied immediately.
    /// </summary>
    private void ShowWpDeleay()
    {
        cameraFovS.gameObject.SetActive(false);
        bigAimObj.SetActive(false);
        bSight = false;
        slight.SetActive(false);
        PlayerWeapons pw = Camera.main.transform.GetComponent<CameraKick>().weaponObj.GetComponent<PlayerWeapons>();
        WeaponBehavior cwp = pw.weaponOrder[GameR.weaponManager.getCurSelectedGun() + 1].GetComponent<WeaponBehavior>();
        cwp.zoomFOV = 60;
        cwp.weaponMesh.SetActive(true);
    }
    /// <summary>
    /// Enters the scope only when not already scoped and the current gun is a sniper. It hides the
    /// arms and weapon mesh and applies the slider's FOV.
    /// </summary>
    public void HideWp()
    {
        if (!bSight && GameR.weaponManager.isSniper(PlayerRManager.player.curSelectedGun))
        {

            cameraFovS.gameObject.SetActive(true);
            Arms.SetActive(false);
            bigAimObj.SetActive(true);
            bSight = true;
            slight.SetActive(true);
            Debug.Log(Camera.main.transform.GetComponent<CameraKick>().weaponObj);
            PlayerWeapons pw = Camera.main.transform.GetComponent<CameraKick>().weaponObj.GetComponent<PlayerWeapons>();
            WeaponBehavior cwp = pw.weaponOrder[GameR.weaponManager.getCurSelectedGun() + 1].GetComponent<WeaponBehavior>();
            cwp.weaponMesh.SetActive(false);
            cwp.zoomFOV = cameraFovS.sliderValue * 37 + GameR.fovmin;
        }
    }
    /// <summary>
    /// Switches to the recommended weapon, then recomputes the recommendation for the next one.
    /// </summary>
    public void UnlockWeaponCallback()
    {
        GameR.weaponManager.SwitchWeapon(curTjWeapon);
        ShowTjWeapon();
    }

    public void ShowTjWeapon()
    {
        // An index of -1 means there is nothing to recommend, so the sprite is hidden.
        curTjWeapon = WeaponRecommend.getRecommendWeaponIndex();
        tjWpSprite.gameObject.SetActive(curTjWeapon != -1);
    }

    /// <summary>
    /// Opens or closes the play HUD. Opening also resets the game state to GAMEPLAY, loads the
    /// cooldowns and refreshes every label.
    /// </summary>
    public void ShowPlay(bool bShow)
    {
        if (bShow)
        {
            GameR.SetGameState(GameState.GAMEPLAY);
            // At levels 2 and below the panel shows for 8 seconds, then HideYDPanel closes it
            // through Invoke.
            if (GangsterManagerS.curSelectLevel > 2)
            {
                ydPanel.SetActive(false);
            }
            else
            {
                ydPanel.SetActive(true);
                Invoke("HideYDPanel", 8);
            }
            playUI.SetActive(true);
            QDT.qdt.showShadyStart();

            cameraFovS.gameObject.SetActive(false);
            bigAimObj.SetActive(false);
            // Cooldown lengths come from each prop's power, and their reciprocals drive the fill
            // shading. For example, a power of 30 gives 1/30 per second.
            eggCoolTime = GameR.propManager.getDecoy().getPower();
            gCoolTime = GameR.propManager.getCurSelectedGrenades().getPower();
            eggCoolTime2 = 1 / eggCoolTime;
            gCoolTime2 = 1 / gCoolTime;
            // The decoy cooldown widget is shown only in ZombieMode.
            if (GameR.modeManager.curMode == GameMode.ZombieMode)
            {
                eggCool.transform.parent.gameObject.SetActive(true);
            }
            else
            {
                eggCool.transform.parent.gameObject.SetActive(false);
            }
            ShowTjWeapon();
            updatePlayData();
        }
        else
        {
            playUI.SetActive(false);
        }
    }


    public void HideYDPanel()
    {
        ydPanel.SetActive(false);
    }
    /// <summary>
    /// Applies the slider to the held weapon's zoomFOV with the same mapping as HideWp (slider * 37
    /// + fovmin), so moving the slider changes zoom live.
    /// </summary>
    public void DoCameraFovS()
    {
        PlayerWeapons pw = Camera.main.transform.GetComponent<CameraKick>().weaponObj.GetComponent<PlayerWeapons>();
        WeaponBehavior cwp = pw.weaponOrder[GameR.weaponManager.getCurSelectedGun() + 1].GetComponent<WeaponBehavior>();
        cwp.zoomFOV = cameraFovS.sliderValue * 37 + GameR.fovmin;
    }

    /// <summary>
    /// Stopping by name before starting keeps a single countdown loop. StopCoroutine with a string
    /// only stops coroutines that were started with that string.
    /// </summary>
    public void StartShowTime()
    {
       StopCoroutine( "ShowTime");
        StartCoroutine("ShowTime");
    }
    private UILabel bloodLabel;
    /// <summary>
    /// Ticks once a second while the state is GAMEPLAY and exits as soon as it is anything else.
    /// Every resume path therefore has to call StartShowTime again. Modes not listed only wait.
    /// </summary>
    IEnumerator ShowTime()
    {
        while (true)
        {
            if (GameR.gameState == GameState.GAMEPLAY)
            {
                switch (GameR.modeManager.curMode)
                {
                    case GameMode.SniperMode:
                        // The remaining time is truncated to whole seconds. For example, a limit
                        // of 90 with play start 10 and Time.time 55.4 gives 90 - 45.4 = 44.6,
                        // which becomes 44.
                        residueTime = (int)(GangsterManagerS.timeLimit - (Time.time - GangsterManagerS.playTime));
                        leftTime.text = (residueTime).ToString();
                        if (residueTime <= 0)
                        {
                            // The REVIVE state makes the next tick end this loop, and releasing
                            // the fire flag stops the per-frame HUD refresh.
                            GameR.SetGameState(GameState.REVIVE);
                            FireBtnClick.bPressedFireBtn = false;
                            ReviveObj.SetActive(true);
                            LvupSet(false);
                            bloodReviveObj.SetActive(false);
                            timeReviveObj.SetActive(true);
                            // Only one of the two revive buttons is shown: video on the first
                            // time-out, paid on later ones.
                            timeVedioReviveBtnObj.SetActive(isFirstRevive4Time);
                            timePriceReviveBtnObj.SetActive(!isFirstRevive4Time);
                            if (isFirstRevive4Time)
                            {
                                isFirstRevive4Time = false;
                            }
                        }
                        break;
                    case GameMode.BreakBomb:
                        residueTime = (int)(BreakBombModeManager.timeLimit - (Time.time - BreakBombModeManager.playTime));
                        leftTime.text = (residueTime).ToString();
                        if (residueTime <= 0)
                        {
                            // In bomb and hostage modes, time-out ends the game directly with
                            // result 1, and no revive is offered.
                            GameR.gameManager.bGameOver = true;
                            GameR.gameManager.bWin = false;
                            OverUI.overUIScript.ShowGameOver(1);
                        }
                        break;
                    case GameMode.HostageRescue:
                        residueTime = (int)(HostageRescueModeManager.timeLimit - (Time.time - HostageRescueModeManager.playTime));
                        leftTime.text = (residueTime).ToString();
                        if (residueTime <= 0)
                        {
                            GameR.gameManager.bGameOver = true;
                            GameR.gameManager.bWin = false;
                            OverUI.overUIScript.ShowGameOver(1);
                        }
                        break;
                }
                yield return new WaitForSeconds(1.0f);
            }
            else
            {
                Debug.Log("+++break");
                break;
            }
        }


    }
}
