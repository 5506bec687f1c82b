/*
 * Drives the main menu store screen and its tabs: map selection, weapons, the coin shop, defense
 * upgrades with medical kits, and settings. Each tab is a child panel. ShowStore hides every panel
 * and then opens one through its Show* method, which also calls GameR.SetGameState and fills the
 * labels. Button handlers read the clicked name from BtnClick.btnname, spend coins through
 * Shop.Buy or run ad and purchase callbacks, and then redraw the open tab and the coin and medical
 * labels. Other scripts reach this component through the static storeScript, which Start assigns,
 * and language and sign-in progress persist in two PlayerPrefs stores.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class Store : MonoBehaviour
{
	/// <summary>
	/// Static handle that Start assigns. The ad reward callbacks below go through it to refresh the
	/// coin labels.
	/// </summary>
	public static Store storeScript;

	public GameObject storeObj;

	public GameObject map;

	public GameObject weapon;

	public GameObject sign;

	public GameObject shop;

	public GameObject defense;

	public GameObject set;

	public UILabel medical;

	public UILabel coins;

	public GameObject loading;

	public UILabel[] rankScores;

	public UISprite[] wps;

	public UILabel force;

	public UILabel frate;

	public UILabel reload;

	public UILabel clips;

	public UILabel capacity;

	public UILabel wpName;

	public UILabel wpPrice;

	public UILabel clipPrice;

	public GameObject equipBtn;

	public GameObject equip;

	public GameObject buyClips;

	public UISprite selectedWp;

	public UILabel medicalCount;

	public UILabel medicalPrice;

	public UILabel defensePoint;

	public UILabel armorValue;

	public UILabel inputCoins;

	public UILabel updateToNeed;

	public GameObject watchAds;

	public UISlider sensitivity;

	public UILabel sensitivityV;

	public UISlider smoothSpeedSlider;

	/// <summary>
	/// Four bars for the selected weapon, in order: attack power, fire rate, reload and clip size.
	/// SetinfoSlider fills them.
	/// </summary>
	public UISlider[] infoSlider = new UISlider[4];

	public UILabel smoothSpeedLabel;

	/// <summary>
	/// Name of the scene loadScene loads. It becomes "map" followed by the current map index just
	/// before loading.
	/// </summary>
	public static string LScene = "map";

	public GameObject BigGiftPacksBtn4Obj;

	public GameObject BigGiftPacksBtn5Obj;

	/// <summary>
	/// Index of the weapon highlighted in the weapon tab. It starts at 0 and is set from the number
	/// in "LW" button names.
	/// </summary>
	private int curSWp;

	public Transform selectWpBg;

	public GameObject bgObj;

	public GameObject getFreeCoinsObj;

	public GameObject signBtn;

	public GameObject bigGiftBtn01Obj;

	public GameObject bigGiftBtn02Obj;

	/// <summary>
	/// A map opens only when its sniper mode level is above this value. With 10, level 11 unlocks a
	/// map and level 10 keeps it masked.
	/// </summary>
	public int limitLevel = 10;

	public UILabel RemainTime;

	public GameObject CanSign;

	public UILabel NextAward;

	public GameObject Map02Mask;

	public GameObject Map03Mask;

	public GameObject Map04Mask;

	public GameObject unlockedTipsObj;

	public UILabel unlockedTipsLabel;

	public GameObject unlockedTipsObj_1;

	public UILabel unlockedTipsLabel_1;

	public GameObject unlockedTipsObj_2;

	public UILabel unlockedTipsLabel_2;

	public GameObject guide;

	public GameObject guideinmap;

	public GameObject guideinlevel;

	public GameObject guideinrecommend;

	/// <summary>
	/// Static, so it keeps its value across scene loads. It stays true until the map guide is first
	/// shown, and Awake resets a stored guide flag of -1 only while it is true.
	/// </summary>
	public static bool firststart = true;

	public UIPopupList Language;

	public GameObject ArmorButton;

	public GameObject WeaponButton;

	public GameObject ShopButton;

	public UILabel LevelNum;

	public UISlider LevelSlider;

	/// <summary>
	/// Runs before Start. If the stored guide flag is -1 on a first start, it is reset to 0 so the
	/// map guide shows again. An empty stored language means no choice has been saved yet, so it is
	/// detected from the system language.
	/// </summary>
	private void Awake()
	{
		if ((PlayerPrefs.GetInt("isguideover", 0) == -1) && firststart)
		{
			PlayerPrefs.SetInt("isguideover", 0);
		}
		if (PlayerPrefs.GetString("language", string.Empty) == string.Empty)
		{
			firstsetlanguage();
		}
		else
		{
			notfirstsetlanguage();
		}
	}

	private void Start()
	{
		// Assigned before ShowStore so the static handle exists before any button or ad callback
		// needs it. The store then starts hidden.
		storeScript = this;
		ShowStore(false, GameState.NATURE);
		// Shows exactly one of the two large gift pack buttons: the second one when weapon 2 or 3
		// is already owned, otherwise the first.
		if (GameR.weaponManager.GetWeapon(3).active || GameR.weaponManager.GetWeapon(2).active)
		{
			BigGiftPacksBtn4Obj.SetActive(false);
			BigGiftPacksBtn5Obj.SetActive(true);
		}
		else
		{
			BigGiftPacksBtn4Obj.SetActive(true);
			BigGiftPacksBtn5Obj.SetActive(false);
		}
	}

	public void firstsetlanguage()
	{
		// Only SystemLanguage.Chinese picks the second popup entry; every other system language
		// falls back to English. The choice is stored so later runs take the notfirstsetlanguage
		// path.
		if (Application.systemLanguage == SystemLanguage.Chinese)
		{
			Language.value = Language.items[1];
			GameR.Instance.ischineseinUI2 = true;
			GameR.Instance.ChangeLanguage(true);
			PlayerPrefs.SetString("language", "chinese");
		}
		else
		{
			Language.value = Language.items[0];
			GameR.Instance.ischineseinUI2 = false;
			GameR.Instance.ChangeLanguage(false);
			PlayerPrefs.SetString("language", "english");
		}
	}

	public void notfirstsetlanguage()
	{
		// Reapplies a saved choice. Any stored value other than "chinese" is treated as English.
		if (PlayerPrefs.GetString("language", string.Empty) == "chinese")
		{
			Language.value = Language.items[1];
			GameR.Instance.ChangeLanguage(true);
			GameR.Instance.ischineseinUI2 = true;
		}
		else
		{
			Language.value = Language.items[0];
			GameR.Instance.ischineseinUI2 = false;
			GameR.Instance.ChangeLanguage(false);
		}
	}

	public void ChangeLanguage_0()
	{
		// Called when the language popup changes. Any popup value other than "English" counts as
		// Chinese. Each object tagged "SetLanguage" must carry a MultipleLanguages component, or
		// GetComponent returns null and the call throws.
		GameObject[] objarray = GameObject.FindGameObjectsWithTag("SetLanguage");
		if (Language.value != "English")
		{
			PlayerPrefs.SetString("language", "chinese");
			GameR.Instance.ischineseinUI2 = true;
			for (int i = 0; i < objarray.Length; i++)
			{
				objarray[i].GetComponent<MultipleLanguages>().setlanguage(true);
			}
		}
		else
		{
			PlayerPrefs.SetString("language", "english");
			GameR.Instance.ischineseinUI2 = false;
			for (int i = 0; i < objarray.Length; i++)
			{
				objarray[i].GetComponent<MultipleLanguages>().setlanguage(false);
			}
		}
	}

	private void ShowRandomBtn()
	{
		// GameR.FLAG picks which random gift button the defense tab offers. The first is hidden
		// once weapon 2 or 3 is owned, the second once weapon 5 is owned.
		if (GameR.FLAG)
		{
			bigGiftBtn01Obj.SetActive(true);
			bigGiftBtn02Obj.SetActive(false);
			if (GameR.weaponManager.GetWeapon(3).active || GameR.weaponManager.GetWeapon(2).active)
			{
				bigGiftBtn01Obj.SetActive(false);
			}
		}
		else
		{
			bigGiftBtn01Obj.SetActive(false);
			bigGiftBtn02Obj.SetActive(true);
			if (GameR.weaponManager.GetWeapon(5).active)
			{
				bigGiftBtn02Obj.SetActive(false);
			}
		}
	}

	private void Update()
	{
		// The countdown label is rewritten every frame, but only while SetSign has left it
		// visible.
		if (RemainTime.gameObject.activeInHierarchy)
		{
			RemainTime.text = Sign.GetRemainDayTime();
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape does nothing during a level or in unlisted states. In the menu and on every
			// store tab it shows an interstitial ad, then the exit dialog.
			switch (GameR.gameState)
			{
			case GameState.LEVEL:
				return;
			case GameState.MENU:
				AdTool.ShowAdAndVideo(AdTool.AdShowType.TableScreenAd01);
				Exit.exitScript.ShowExit(true, true);
				return;
			case GameState.SHOP:
			case GameState.SET:
			case GameState.MAP:
			case GameState.WEAPON:
			case GameState.DEFENSE:
				AdTool.ShowAdAndVideo(AdTool.AdShowType.TableScreenAd01);
				Exit.exitScript.ShowExit(true, true);
				return;
			default:
				return;
			}
		}
	}

	public void UpdateStore()
	{
		// Skipped until the prop manager exists, so an early call leaves the coin and medical
		// labels unchanged.
		if (GameR.propManager != null)
		{
			medical.text = string.Empty + GameR.propManager.getMedical().getCount();
			coins.text = string.Empty + PlayerRManager.player.coins;
		}
	}

	private void ShowSign()
	{
		// The sign-in popup opens automatically only once, on the first map visit after
		// GameR.IsFirstStart is set; the flag is cleared immediately.
		if (GameR.IsFirstStart)
		{
			GameR.IsFirstStart = false;
			sign.GetComponent<Sign>().Show();
		}
	}

	public void SetSign()
	{
		// All three indicators are hidden first, so exactly one state is visible afterwards. With
		// no stored index, or a day difference above zero, "can sign" shows; otherwise the
		// countdown label shows and Update keeps it current.
		RemainTime.gameObject.SetActive(false);
		CanSign.SetActive(false);
		NextAward.gameObject.SetActive(false);
		if (PreviewLabs.PlayerPrefs.GetInt("signedDayIndex", -1) == -1)
		{
			CanSign.SetActive(true);
		}
		else if (Sign.DifferDays() > 0)
		{
			CanSign.SetActive(true);
			NextAward.gameObject.SetActive(false);
		}
		else
		{
			RemainTime.gameObject.SetActive(true);
		}
		// Only the button for the next day is left visible. For a stored index of 2, SignBtn1
		// through SignBtn7 are hidden and SignBtn3 is shown. ShowStore calls this method only when
		// the stored index is not 7.
		for (int i = 0; i < 7; i++)
		{
			signBtn.transform.FindChild("SignBtn" + (i + 1)).gameObject.SetActive(false);
		}
		if (PreviewLabs.PlayerPrefs.GetInt("signedDayIndex", -1) == -1)
		{
			signBtn.transform.FindChild("SignBtn1").gameObject.SetActive(true);
		}
		else
		{
			int signedDayIndex = PreviewLabs.PlayerPrefs.GetInt("signedDayIndex", -1);
			signBtn.transform.FindChild("SignBtn" + (signedDayIndex + 1)).gameObject.SetActive(true);
		}
	}

	public void ShowStore(bool bShow, GameState gameState)
	{
		// Guide overlays are hidden on every call. The map branch below turns them back on while
		// the guide is unfinished.
		guide.SetActive(false);
		guideinlevel.SetActive(false);
		guideinmap.SetActive(false);
		guideinrecommend.SetActive(false);
		if (bShow)
		{
			// Every tab panel and both random gift buttons are hidden before the switch, so only
			// the requested tab is left active.
			map.SetActive(false);
			weapon.SetActive(false);
			shop.SetActive(false);
			defense.SetActive(false);
			set.SetActive(false);
			bigGiftBtn01Obj.SetActive(false);
			bigGiftBtn02Obj.SetActive(false);
			UpdateStore();
			switch (gameState)
			{
			case GameState.MAP:
				ShowMap(true);
				getFreeCoinsObj.SetActive(true);
				ShowOrHideButton(true);
				// The sign-in data lives in a different PlayerPrefs class from Unity's, with a
				// default of 0 here. A stored index of 7 removes the sign-in button from the map
				// tab.
				if (PreviewLabs.PlayerPrefs.GetInt("signedDayIndex", 0) == 7)
				{
					signBtn.SetActive(false);
				}
				else
				{
					signBtn.SetActive(true);
					SetSign();
					// While the guide flag is 0 the map guide is shown instead of the sign-in
					// popup, and firststart is cleared so Awake no longer resets the flag.
					if (PlayerPrefs.GetInt("isguideover", 0) == 0)
					{
						guide.SetActive(true);
						guideinmap.SetActive(true);
						firststart = false;
					}
					else
					{
						ShowSign();
					}
				}
				break;
			case GameState.WEAPON:
				ShowWeapon(true);
				getFreeCoinsObj.SetActive(false);
				ShowOrHideButton(false);
				signBtn.SetActive(false);
				break;
			case GameState.SHOP:
				ShowShop(true);
				getFreeCoinsObj.SetActive(false);
				ShowOrHideButton(false);
				signBtn.SetActive(false);
				break;
			case GameState.DEFENSE:
				ShowDefense(true);
				getFreeCoinsObj.SetActive(true);
				ShowOrHideButton(false);
				signBtn.SetActive(false);
				ShowRandomBtn();
				break;
			// The settings tab leaves the armor, weapon and shop buttons as the previous tab set
			// them.
			case GameState.SET:
				ShowSet(true);
				getFreeCoinsObj.SetActive(true);
				signBtn.SetActive(false);
				break;
			}
			storeObj.SetActive(true);
		}
		else
		{
			map.SetActive(false);
			weapon.SetActive(false);
			shop.SetActive(false);
			defense.SetActive(false);
			set.SetActive(false);
			storeObj.SetActive(false);
		}
		// The background follows bShow in both branches.
		bgObj.SetActive(bShow);
	}

	/// <summary>
	/// Only the map tab turns these three buttons on; the weapon, shop and defense tabs turn them
	/// off.
	/// </summary>
	public void ShowOrHideButton(bool YON)
	{
		ArmorButton.SetActive(YON);
		WeaponButton.SetActive(YON);
		ShopButton.SetActive(YON);
	}

	/// <summary>
	/// Returns true only when a tab switch happened. Every other button, including Back, returns
	/// false.
	/// </summary>
	public bool StoreBtnResponse()
	{
		switch (BtnClick.btnname)
		{
		case "GetFreeCoins":
			// The reward runs only if the rewarded video finishes. It adds 500 coins, shows one
			// popup with id 0 and amount 500, and refreshes the labels.
			AdTool.ShowAdAndVideo(AdTool.AdShowType.VideoAd02, delegate
			{
				PlayerRManager.player.setCoins(PlayerRManager.player.coins + 500);
				ShowPopup.popups.Clear();
				Popups item = new Popups(0, 500);
				ShowPopup.popups.Add(item);
				ShowPopup.Showpopup.showPopupList();
				storeScript.UpdateStore();
			});
			break;
		case "TabMap":
			ShowStore(true, GameState.MAP);
			return true;
		case "Weapon":
			ShowStore(true, GameState.WEAPON);
			return true;
		case "Shop":
			ShowStore(true, GameState.SHOP);
			return true;
		case "Defense":
			ShowStore(true, GameState.DEFENSE);
			return true;
		case "Set":
			ShowStore(true, GameState.SET);
			return true;
		case "Play":
			Recommended.instance.ShowRecommend(false);
			return false;
		case "Back":
			// On Android, Back from the map tab opens the exit dialog. From any other state it
			// returns to the map tab. On other platforms in the map state it does nothing.
			if (GameR.gameState == GameState.MAP && Application.platform == RuntimePlatform.Android)
			{
				AdTool.ShowAdAndVideo(AdTool.AdShowType.TableScreenAd01);
				Exit.exitScript.ShowExit(true, true);
			}
			else if (GameR.gameState != GameState.MAP)
			{
				ShowStore(true, GameState.MAP);
			}
			return false;
		case "Rate":
			U3dCallAndroid.rateGame();
			return false;
		case "Task":
			U3dCallAndroid.showQuests(string.Empty + PlayerRManager.player.killCount);
			return false;
		case "ACHV":
		{
			// Takes the highest level across the four sniper modes, starting from 0. For levels 3,
			// 12, 7 and 0 it reports 12.
			int highestLevel = 0;
			for (int i = 0; i < 4; i++)
			{
				int sniperModeLevel = GameR.modeManager.getSniperModeLevel(i);
				if (highestLevel < sniperModeLevel)
				{
					highestLevel = sniperModeLevel;
				}
			}
			U3dCallAndroid.ShowAchievementsRequested(highestLevel);
			break;
		}
		case "Game1":
			U3dCallAndroid.OpenDownload("com.example.othergame");
			break;
		case "BigGiftPacksBtn4":
			BuyBigGiftPacks.position = "pos5";
			BuyBigGiftPacks.instance.ShowAward(BuyBigGiftPacks.AwardType.AwardType01);
			break;
		case "BigGiftPacksBtn5":
			BuyBigGiftPacks.position = "pos5";
			BuyBigGiftPacks.instance.ShowAward(BuyBigGiftPacks.AwardType.AwardType02);
			break;
		case "randomBtn01":
			BuyBigGiftPacks.position = "pos2";
			BuyBigGiftPacks.instance.ShowAward(BuyBigGiftPacks.AwardType.AwardType01);
			break;
		case "randomBtn02":
			BuyBigGiftPacks.position = "pos2";
			BuyBigGiftPacks.instance.ShowAward(BuyBigGiftPacks.AwardType.AwardType03);
			break;
		case "unlockedSureBtn":
			unlockedTipsObj.SetActive(false);
			unlockedTipsObj_1.SetActive(false);
			unlockedTipsObj_2.SetActive(false);
			break;
		}
		return false;
	}

	public void PLayGame()
	{
		// A selected level of -1 means none was picked, so the player's level in mode curMapIndex
		// - 1 is used instead.
		if (GangsterManagerS.curSelectLevel == -1)
		{
			GangsterManagerS.curSelectLevel = GameR.modeManager.getSniperModeLevel(GameR.mapManager.curMapIndex - 1);
		}
		loading.SetActive(true);
		StartCoroutine(loadScene());
	}

	public int GetcurSWp()
	{
		return curSWp;
	}

	private IEnumerator loadScene()
	{
		// For map index 2 this loads scene "map2". The operation is stored in GameR.async so other
		// code can follow its progress.
		LScene = "map" + GameR.mapManager.curMapIndex;
		GameR.async = Application.LoadLevelAsync(LScene);
		yield return GameR.async;
	}

	public void ShowMap(bool bShow)
	{
		if (bShow)
		{
			GameR.SetGameState(GameState.MAP);
			// Labels 0 to 3 show the level of sniper modes 0 to 3.
			rankScores[0].text = string.Empty + GameR.modeManager.getSniperModeLevel(0);
			rankScores[1].text = string.Empty + GameR.modeManager.getSniperModeLevel(1);
			rankScores[2].text = string.Empty + GameR.modeManager.getSniperModeLevel(2);
			rankScores[3].text = string.Empty + GameR.modeManager.getSniperModeLevel(3);
			map.SetActive(true);
			// The masks are paired in reverse: mode 1 controls Map04Mask and rank label 0, mode 2
			// controls Map03Mask and label 1, and mode 3 controls Map02Mask and label 2. A mask
			// shows while the level is at or below limitLevel; the rank label and its sibling
			// "Label" show only above it.
			int sniperModeLevel = GameR.modeManager.getSniperModeLevel(1);
			Map04Mask.SetActive(sniperModeLevel <= limitLevel);
			rankScores[0].gameObject.SetActive(sniperModeLevel > limitLevel);
			rankScores[0].transform.parent.FindChild("Label").gameObject.SetActive(sniperModeLevel > limitLevel);
			sniperModeLevel = GameR.modeManager.getSniperModeLevel(2);
			Map03Mask.SetActive(sniperModeLevel <= limitLevel);
			rankScores[1].gameObject.SetActive(sniperModeLevel > limitLevel);
			rankScores[1].transform.parent.FindChild("Label").gameObject.SetActive(sniperModeLevel > limitLevel);
			sniperModeLevel = GameR.modeManager.getSniperModeLevel(3);
			Map02Mask.SetActive(sniperModeLevel <= limitLevel);
			rankScores[2].gameObject.SetActive(sniperModeLevel > limitLevel);
			rankScores[2].transform.parent.FindChild("Label").gameObject.SetActive(sniperModeLevel > limitLevel);
			int level = LevelManager.instance.getlevel();
			LevelNum.text = level.ToString();
			// The bar is experience divided by the threshold for the current level. With
			// startExperience 100 and addExperience 50, level 3 divides by 100 + 2 × 50 = 200.
			// From level 15 up it divides by maxExperience.
			if (level == 1)
			{
				LevelSlider.value = (float)LevelManager.instance.getexperience() / LevelManager.instance.startExperience;
			}
			else if (level < 15)
			{
				LevelSlider.value = (float)LevelManager.instance.getexperience() / (LevelManager.instance.startExperience + (level - 1) * LevelManager.instance.addExperience);
			}
			else
			{
				LevelSlider.value = (float)LevelManager.instance.getexperience() / LevelManager.instance.maxExperience;
			}
		}
		else
		{
			map.SetActive(false);
		}
	}

	public void MapBtnResponse()
	{
		if (BtnClick.btnname.StartsWith("Map"))
		{
			// The number after "Map" is the map index, so "Map2" gives 2. Map 4 opens without any
			// level check.
			int mapIndex = int.Parse(BtnClick.btnname.Replace("Map", string.Empty));
			if (mapIndex == 4)
			{
				GameR.mapManager.SetCurMapIndex(mapIndex);
				LevelS.levelScript.ShowLevelS(true);
				return;
			}
			// Map n checks sniper mode n here. The Chinese map name is picked by index n - 1, and
			// it replaces the English name picked in the switch.
			int sniperModeLevel = 1;
			string mapName = string.Empty;
			switch (mapIndex)
			{
			case 1:
				sniperModeLevel = GameR.modeManager.getSniperModeLevel(1);
				mapName = Menu.menuScript.MapNameEnglish[0];
				break;
			case 2:
				sniperModeLevel = GameR.modeManager.getSniperModeLevel(2);
				mapName = Menu.menuScript.MapNameEnglish[1];
				break;
			case 3:
				sniperModeLevel = GameR.modeManager.getSniperModeLevel(3);
				mapName = Menu.menuScript.MapNameEnglish[2];
				break;
			}
			if (PlayerPrefs.GetString("language", string.Empty) == "chinese")
			{
				mapName = Menu.menuScript.MapNameChinese[mapIndex - 1];
			}
			// A locked map only shows the localized "unlocked" message with the map name filled
			// in. An unlocked map becomes current and the level select opens.
			if (sniperModeLevel <= limitLevel)
			{
				ShowMessage.msg.showMsg(string.Format(GameR.Instance.GetCharStr("unlocked"), mapName));
			}
			else
			{
				GameR.mapManager.SetCurMapIndex(mapIndex);
				LevelS.levelScript.ShowLevelS(true);
			}
		}
		else if (BtnClick.btnname.StartsWith("Rank"))
		{
			// "Rank2" gives mode 2. The leaderboard receives the level of mode index 1 along with
			// the number 2.
			int achieveMode = int.Parse(BtnClick.btnname.Replace("Rank", string.Empty));
			U3dCallAndroid.ShowLeaderboardsRequested(GameR.modeManager.getSniperModeLevel(achieveMode - 1), achieveMode);
		}
		else if (BtnClick.btnname.StartsWith("SignBtn"))
		{
			sign.GetComponent<Sign>().Show();
		}
	}

	public void ShowWeapon(bool bShow)
	{
		if (bShow)
		{
			GameR.SetGameState(GameState.WEAPON);
			// Each slot is labelled with its weapon's name. The highlight background is moved
			// under the slot for curSWp and centred there.
			for (int i = 0; i < wps.Length; i++)
			{
				wps[i].transform.FindChild("Label").GetComponent<UILabel>().text = GameR.weaponManager.GetWeapon(i).name;
				if (i == curSWp)
				{
					selectWpBg.parent = wps[i].transform;
					selectWpBg.localPosition = Vector3.zero;
				}
			}
			// This local WeaponR hides the panel field of the same name, so the panel is reached
			// through this.weapon further down.
			WeaponR weapon = GameR.weaponManager.GetWeapon(curSWp);
			selectedWp.spriteName = weapon.spriteName;
			force.text = string.Empty + weapon.attackPower;
			frate.text = string.Empty + weapon.FRATES;
			reload.text = string.Empty + weapon.RELOAD + "S";
			clips.text = string.Empty + weapon.clips;
			capacity.text = string.Empty + weapon.bulletsPerClip;
			wpName.text = string.Empty + weapon.name;
			wpPrice.text = string.Empty + weapon.price;
			// The clip price label shows the cost of five clips, matching the Shop.Buy(5, ...)
			// call in WeaponBtnResponse.
			clipPrice.text = string.Empty + 5 * weapon.clipPrice;
			SetinfoSlider(weapon, infoSlider);
			if (GameR.weaponManager.CheckCurGunEquiped(curSWp))
			{
				equip.SetActive(true);
				equipBtn.SetActive(false);
			}
			else
			{
				equip.SetActive(false);
				equipBtn.SetActive(true);
			}
			// An owned weapon hides the price group and offers clips. An unowned one shows its
			// price and hides both equip and clip buttons. A PurchaseId of 0 or more means a
			// real-money price, shown with "$" and the "addfree" marker; otherwise the gold icon
			// shows.
			if (weapon.active)
			{
				wpPrice.transform.parent.gameObject.SetActive(false);
				buyClips.SetActive(true);
			}
			else
			{
				if (weapon.PurchaseId >= 0)
				{
					wpPrice.text = "$" + weapon.PurchasePrice;
					wpPrice.transform.parent.FindChild("Gold").gameObject.SetActive(false);
					wpPrice.transform.parent.FindChild("addfree").gameObject.SetActive(true);
				}
				else
				{
					wpPrice.transform.parent.FindChild("Gold").gameObject.SetActive(true);
					wpPrice.transform.parent.FindChild("addfree").gameObject.SetActive(false);
				}
				wpPrice.transform.parent.gameObject.SetActive(true);
				equipBtn.SetActive(false);
				buyClips.SetActive(false);
			}
			this.weapon.SetActive(true);
		}
		else
		{
			weapon.SetActive(false);
		}
	}

	public void WeaponBtnResponse()
	{
		if (BtnClick.btnname.StartsWith("LW"))
		{
			// "LW3" selects index 2; slot buttons are numbered from 1.
			curSWp = int.Parse(BtnClick.btnname.Replace("LW", string.Empty)) - 1;
			ShowWeapon(true);
		}
		else if ("UnlockButton".Equals(BtnClick.btnname))
		{
			WeaponR weapon = GameR.weaponManager.GetWeapon(curSWp);
			// Weapons with a PurchaseId go through the payment flow under a loading overlay. Both
			// callbacks hide the overlay. On success the weapon is unlocked, shows its popup if it
			// has one, is equipped, and the tab and labels are redrawn.
			if (weapon.PurchaseId >= 0)
			{
				LoadData.Instance.ShowLoadData();
				PaymentTool.PurchaseProduct(weapon.PurchaseId, "pos2", delegate
				{
					weapon.setActive(true, false);
					if (weapon.getName() == "AK47")
					{
						ShowWeapoonPopup(2);
					}
					else if (weapon.getName() == "M400")
					{
						ShowWeapoonPopup(5);
					}
					else if (weapon.getName() == "SL8G")
					{
						ShowWeapoonPopup(3);
					}
					GameR.weaponManager.EquipeGun(curSWp);
					this.ShowWeapon(true);
					this.UpdateStore();
					LoadData.Instance.HideLoadData();
				}, delegate
				{
					LoadData.Instance.HideLoadData();
				});
			}
			else
			{
				// A positive return from Shop.Buy means the purchase went through. The coin labels
				// are refreshed either way.
				int bought = Shop.Buy(1, weapon.price);
				if (bought > 0)
				{
					weapon.setActive(true, false);
					if (weapon.getName() == "AWP")
					{
						ShowWeapoonPopup(6);
					}
					else if (weapon.getName() == "AS50")
					{
						ShowWeapoonPopup(4);
					}
					else if (weapon.getName() == "WA2000")
					{
						ShowWeapoonPopup(7);
					}
					StatisticsTool.instance.consumeGoods("Coins", weapon.price, "pos2");
					GameR.weaponManager.EquipeGun(curSWp);
					ShowWeapon(true);
				}
				UpdateStore();
			}
		}
		else if ("EquipButton".Equals(BtnClick.btnname))
		{
			GameR.weaponManager.EquipeGun(curSWp);
			ShowWeapon(true);
			GameSoundResR.gameSoundRes.PlayEquip();
		}
		else if ("BuyClipsButton".Equals(BtnClick.btnname))
		{
			WeaponR selectedWeapon = GameR.weaponManager.GetWeapon(curSWp);
			// Clips can only be bought for an owned weapon.
			if (!selectedWeapon.active)
			{
				ShowMessage.msg.showMsg(GameStringR.cantBuyBullet);
				return;
			}
			int clipPrice = selectedWeapon.getClipPrice();
			// Five clips are requested, and the number actually bought is what gets added and
			// recorded. Buying 5 clips at 20 each records 5 clips and 100 coins.
			int boughtClips = Shop.Buy(5, clipPrice);
			if (boughtClips > 0)
			{
				selectedWeapon.setClips(selectedWeapon.clips + boughtClips, false);
				StatisticsTool.instance.buyGoods("Ammo", boughtClips, "pos2");
				StatisticsTool.instance.consumeGoods("Coins", boughtClips * clipPrice, "pos2");
				GameR.gameSoundRes.PlayBuyBullet();
				ShowWeapon(true);
			}
			UpdateStore();
		}
	}

	public void ShowWeapoonPopup(int id)
	{
		// The popup list is cleared first, so only this weapon's popup is queued.
		ShowPopup.popups.Clear();
		Popups item = new Popups(id, 0);
		ShowPopup.popups.Add(item);
		ShowPopup.Showpopup.showPopupList();
	}

	public void ShowShop(bool bShow)
	{
		if (bShow)
		{
			GameR.SetGameState(GameState.SHOP);
			shop.SetActive(true);
		}
		else
		{
			shop.SetActive(false);
		}
	}

	public void ShopBtnResponse()
	{
		if ("CoinsButton".Equals(BtnClick.btnname))
		{
		}
		else if ("WatchAdButton".Equals(BtnClick.btnname))
		{
			AdTool.ShowAdAndVideo(AdTool.AdShowType.VideoAd02, delegate
			{
				PlayerRManager.player.setCoins(PlayerRManager.player.coins + 500);
				ShowPopup.popups.Clear();
				Popups item = new Popups(0, 500);
				ShowPopup.popups.Add(item);
				ShowPopup.Showpopup.showPopupList();
				storeScript.UpdateStore();
			});
		}
	}

	public void ShowDefense(bool bShow)
	{
		if (bShow)
		{
			GameR.SetGameState(GameState.DEFENSE);
			// The price label is the count label times the unit price. With a count of 3 and a
			// price of 20 it shows 60.
			medicalPrice.text = string.Empty + int.Parse(medicalCount.text) * GameR.propManager.getMedical().price;
			defensePoint.text = string.Empty + PlayerRManager.player.deflevel;
			// Armor is shown as x × 100 / (x + 100), where x is armorvalue × defense level. An x
			// of 100 shows "50.0%", and an x of 25 shows "20.0%".
			armorValue.text = string.Format("{0:N1}", (float)(GameR.Instance.armorvalue * PlayerRManager.player.deflevel * 100) / (GameR.Instance.armorvalue * PlayerRManager.player.deflevel + 100)) + "%";
			// The upgrade text names the next level and its coin cost. Regex.Unescape turns escape
			// sequences in the localized string, such as \n, into real characters.
			updateToNeed.text = Regex.Unescape(string.Format(GameR.Instance.GetCharStr("UpgradeToDefense"), PlayerRManager.player.deflevel + 1, NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.deflevel + 1)));
			defense.SetActive(true);
		}
		else
		{
			defense.SetActive(false);
		}
	}

	public void DefenseBtnResponse()
	{
		switch (BtnClick.btnname)
		{
		case "Add":
			// The medical count lives only in its label, so Add and Reduce parse it and rewrite
			// it. ShowDefense then recalculates the price from it.
			medicalCount.text = string.Empty + (int.Parse(medicalCount.text) + 1);
			ShowDefense(true);
			break;
		case "Reduce":
		{
			int count = int.Parse(medicalCount.text);
			// Reduce never takes the count below 1.
			if (count > 1)
			{
				medicalCount.text = string.Empty + (count - 1);
				ShowDefense(true);
			}
			break;
		}
		case "BuyM":
		{
			PropR medicalProp = GameR.propManager.getMedical();
			// Asks to buy the chosen count. Only the number actually bought is added, shown in
			// popup 8 and recorded, with the coin total as bought times price.
			int bought = Shop.Buy(int.Parse(medicalCount.text), medicalProp.price);
			if (bought > 0)
			{
				medicalProp.setCount(medicalProp.count + bought, false);
				ShowPopup.popups.Clear();
				Popups item = new Popups(8, bought);
				ShowPopup.popups.Add(item);
				ShowPopup.Showpopup.showPopupList();
				StatisticsTool.instance.buyGoods("Medical", bought, "pos1");
				StatisticsTool.instance.consumeGoods("Coins", bought * medicalProp.price, "pos1");
				ShowDefense(true);
				UpdateStore();
			}
			break;
		}
		case "Upgrade":
		{
			// The cost is for the next level, the same value ShowDefense shows. The level rises
			// only after Shop.Buy reports success.
			int upgradeCost = NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.deflevel + 1);
			int bought = Shop.Buy(1, upgradeCost);
			if (bought > 0)
			{
				GameSoundResR.gameSoundRes.Playupgradesuccess();
				PlayerRManager.player.setDefLevel(PlayerRManager.player.deflevel + 1);
				StatisticsTool.instance.consumeGoods("Coins", upgradeCost, "pos1");
				ShowDefense(true);
				UpdateStore();
			}
			break;
		}
		case "FreeBuyM":
			// Finishing the video gives one free medical kit.
			AdTool.ShowAdAndVideo(AdTool.AdShowType.VideoAd05, delegate
			{
				PropR medical = GameR.propManager.getMedical();
				medical.setCount(medical.getCount() + 1, false);
				ShowPopup.popups.Clear();
				Popups item = new Popups(8, 1);
				ShowPopup.popups.Add(item);
				ShowPopup.Showpopup.showPopupList();
				storeScript.UpdateStore();
			});
			break;
		}
	}

	public void ShowSet(bool bShow)
	{
		if (bShow)
		{
			GameR.SetGameState(GameState.SET);
			// The slider holds setting × 0.5 - 0.1, the inverse of OnSSliderChange. A sensitivity
			// of 1.0 puts the slider at 0.4, and a slider range of 0 to 1 covers settings 0.2 to
			// 2.2.
			sensitivity.value = GameR.sensitivityValue * 0.5f - 0.1f;
			sensitivityV.text = string.Format("{0:F}", GameR.sensitivityValue);
			smoothSpeedSlider.value = GameR.smoothSpeed * 0.5f - 0.1f;
			smoothSpeedLabel.text = string.Format("{0:F}", GameR.smoothSpeed);
			set.SetActive(true);
		}
		else
		{
			set.SetActive(false);
		}
	}

	public void ShowSign(bool bShow)
	{
	}

	public void SetBtnResponse()
	{
	}

	public void OnSSliderChange()
	{
		// Maps the slider back with (v + 0.1) × 2, so 0.4 gives 1.00. The label shows two
		// decimals.
		GameR.SetSensitivityValue((sensitivity.value + 0.1f) * 2f);
		sensitivityV.text = string.Empty + GameR.sensitivityValue.ToString("0.00");
	}

	public void OnSSliderChange2()
	{
		// Same mapping as the sensitivity slider, applied to smooth speed.
		GameR.SetSmoothSpeed((smoothSpeedSlider.value + 0.1f) * 2f);
		smoothSpeedLabel.text = string.Empty + GameR.smoothSpeed.ToString("0.00");
	}

	public void SetinfoSlider(WeaponR weapon, UISlider[] sliders)
	{
		// Each bar is scaled to a fixed maximum. Attack 150 gives 0.5. A fire interval of 0.1
		// gives 1 / 0.1 / 15 ≈ 0.67. A reload of 2 gives 0.5 × 3 / 5 = 0.3. A clip of 30 gives
		// 0.5. A smaller fire interval or reload time gives a longer bar.
		sliders[0].value = weapon.attackPower / 300f;
		sliders[1].value = 1f / weapon.FRATES / 15f;
		sliders[2].value = 1f / weapon.RELOAD * 3f / 5f;
		sliders[3].value = (float)weapon.bulletsPerClip / 60f;
	}
}
