/*
 * Runs a store and menu screen with six panels under one root: weapons, shop, settings, map and
 * level select, and rank. Only one panel is shown at a time, and each switch also writes a
 * matching GameR.gameState and highlights one tab. All buttons go through OnClick, which reads the
 * clicked object's name and dispatches to buying, equipping, map and mode choice, level paging,
 * leaderboards or starting a match. Selection lives in shared statics (map and mode managers,
 * per-mode curSelectLevel, GangsterQModeManager), so each Show method re-reads it on every redraw.
 * Starting a match loads the map scene asynchronously, and OnGUI polls its progress to release
 * activation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StoreFps1 : MonoBehaviour
{
	/// <summary>
	/// Set to this instance in Start, giving static access to the component.
	/// </summary>
	public static StoreFps1 storeScript;
	public GameObject storeFps1;
	public GameObject wpFps1;
	public GameObject shopFps1;
	public GameObject setFps1;
	public GameObject mapFps1;
	public GameObject rankFps1;
	public Transform wpBtn;
	public Transform shopBtn;
	public Transform setBtn;
	public Transform mapBtn;
	public Transform rankBtn;
	/// <summary>
	/// Tab highlights; ShowSelectedTab uses index 0 for map and levels, 1 for weapons, 2 for shop,
	/// 3 for rank and 4 for settings.
	/// </summary>
	public Transform[] selectedTab;
	public UILabel coins;
	/// <summary>
	/// One entry per map; entry j stands for curMapIndex j+1, and its parent must hold a "lock
	/// COIN" child with a "Result" label for the unlock price.
	/// </summary>
	public Transform[] maps;
	/// <summary>
	/// Mode highlights, indexed by ShowMode as 0 competitive, 1 bomb and 2 hostage.
	/// </summary>
	public Transform[] selectModes;
	public Transform[] modes;
	public UILabel wpName;
	public UISprite weapon;
	public UILabel power;
	public UILabel frate;
	public UILabel price;
	public GameObject buyBtn;
	public GameObject buyClipBtn;
	public UILabel clipPrice;
	public GameObject equipBtn;
	public GameObject equip;
	public UILabel clips;
	/// <summary>
	/// Entry i shows weapon i and must have "Name", "Price/Price", "Sprite" and "lock" children.
	/// </summary>
	public Transform[] wpList;

	/// <summary>
	/// Ratio of the weapon widget's size to the "1AK47" sprite's pixel size, so every weapon sprite
	/// is drawn at that same scale.
	/// </summary>
	float wpScaleX;
	float wpScaleY;

	/// <summary>
	/// Level buttons per page; page p shows levels p*9+1 to p*9+9.
	/// </summary>
	int levelCount = 9;
	/// <summary>
	/// Level highlighted by ShowMapsInfo; kept in step with the active mode manager's
	/// curSelectLevel.
	/// </summary>
	int curSelectLevel = 1;
	public UISlider smoothSpeedSlider;
	public UILabel smoothSpeedLabel;
	public UISlider sensitivity;
	public UILabel sensitivityValue;
	public UILabel defense;
	public UILabel input;
	public UILabel[] levelModes;
	public UILabel[] customModes;
	public UILabel[] hostageModes;
	public GameObject wVFreeCoinsBtn;
	/// <summary>
	/// Zero-based index of the weapon shown in detail and marked in the list.
	/// </summary>
	int curWp=0;
	public Transform level;
	public Transform lr;
	public Transform gangsterAndAiSet;
	public UILabel modeDesc;
	
	/// <summary>
	/// Zero-based level page; PreBtn never takes it below 0.
	/// </summary>
	int curPage=0;
	public UILabel eCount;
	public UISlider eAiSlider;



	// Use this for initialization
	void Start()
	{

		// Fixed once here and reused by every ShowWp; for example, a 200-wide widget over a
		// 100-pixel sprite gives 2, so a 120-pixel weapon sprite is then drawn 240 wide.
		wpScaleX = weapon.localSize.x / (weapon.atlas.GetSprite ("1AK47").width);
		wpScaleY = weapon.localSize.y / (weapon.atlas.GetSprite ("1AK47").height);
		storeScript = this;

		HideAll();
		
	}
	
	// Update is called once per frame
	void Update()
	{
	}
	
	/// <summary>
	/// Refreshes only the coin label, without switching panels.
	/// </summary>
	public void updateStoreFps1()
	{
		coins.text = "" + PlayerRManager.player.coins;
	}

	/// <summary>
	/// Scene name built by loadScene from the current map index, such as "map3".
	/// </summary>
	public static string LScene = "map";
	public void OnClick()
	{
		// Clicks are ignored while a scene is loading.
		if (GameR.gameState != GameState.PROGRESS) {
			// Cleared by branches that play their own sound; the early returns below also skip the
			// click sound.
			bool bPlaySound = true;
			// Dispatch goes by the clicked object's name, so renaming a button in the scene
			// changes which branch runs.
			string btnName = UIButton.current.gameObject.name;
			switch(btnName)
			{
				
			case "ACBtn":
				{
					// Takes the highest of CWin*0.3, the bomb level and the hostage level over
					// five maps, reading CWin right after getCTJ(i+1). For example, CWin 50 gives
					// 15, which a bomb level of 20 then beats.
					int producScore = 0;
					for(int i=0;i<5;++i)
					{
						PlayerRManager.player.getCTJ(i+1);
						if(producScore<PlayerRManager.player.CWin*0.3f)
							producScore = (int)(PlayerRManager.player.CWin*0.3f);

						int bbLevel =  GameR.modeManager.getBombBreakModeLevel(i);
						if(producScore<bbLevel)
							producScore = bbLevel;
						int hrLevel =  GameR.modeManager.getHostageRescueModeLevel(i);
						if(producScore<hrLevel)
							producScore = hrLevel;
					}

					U3dCallAndroid.ShowAchievementsRequested(producScore);
				}
				break;
			case "DHModeBtn":
				break;
			case "ExitBtn":
				{
					HideAll ();

					MenuFps1.menuScript.ShowMenu ();
				
				}

				break;
			case "weaponBtn":
				ShowWp();
				break;
			case "ShopBtn":
			case "CoinsBtn":
				ShowShop();
				break;
			case "LevelBtn":
				ShowLevel(false);
				break;
			case "SettingBtn":
				ShowSetting ();
				break;
			case "rankBtn":
				ShowRank();
				break;
			
			case "FreeCoinsBtn":
				// Only in the Windows editor, adds coins and returns before the click sound.
				if (Application.platform == RuntimePlatform.WindowsEditor) {
					PlayerRManager.player.setCoins (PlayerRManager.player.coins + 10000000);
					return;
				}
				break;
			case "WVFreeCoinsBtn":
				break;
			case "PlayBtn":
				{

					// Hostage rescue opens the level info panel first; other modes start the async
					// load and the progress bar, which also locks OnClick.
					GameMode mode = GameR.modeManager.curMode;
					switch (mode)
					{
					case GameMode.HostageRescue: //人质救援
						LevelInfoFps1.levelInfoFps1.ShowLevelInfo (true);
						break;
					default:
						StartCoroutine (loadScene ());
						ShowProgressUI ();
						break;
					}

				}
				break;
			case "mission01":
				// Map index is one-based here; the first two maps are selected without an unlock
				// check.
				GameR.mapManager.SetCurMapIndex(1);
				ShowLevel (false);
				break;
			case "mission02":
				GameR.mapManager.SetCurMapIndex(2);
				ShowLevel (false);
				break;
			case "mission03":
				{
					// GetMapByIndex is zero-based (ShowLevel pairs index j with curMapIndex j+1),
					// so index 2 is the map selected as 3. A locked map is selected and unlocked
					// only when Shop.Buy returns above zero.
					MapR map = GameR.mapManager.GetMapByIndex(2);
					if (map.active) {
						GameR.mapManager.SetCurMapIndex(3);
						ShowLevel(false);
					} else {
						int result = Shop.Buy(1,map.price);
						if( result > 0)
						{
							GameR.mapManager.SetCurMapIndex(3);
							map.setActive(true);
							ShowLevel(false);
						}
					}
				}
				break;
			case "mission04":
				{
					MapR map = GameR.mapManager.GetMapByIndex(3);
					if (map.active) {
						GameR.mapManager.SetCurMapIndex(4);
						ShowLevel(false);
					} else {
						int result = Shop.Buy(1,map.price);
						if( result > 0)
						{
							GameR.mapManager.SetCurMapIndex(4);
							map.setActive(true);
							ShowLevel(false);
						}
					}
				}
				break;
			case "mission05":
				{
					MapR map = GameR.mapManager.GetMapByIndex(4);
					if (map.active) {
						GameR.mapManager.SetCurMapIndex(5);
						ShowLevel(false);
					} else {
						int result = Shop.Buy(1,map.price);
						if( result > 0)
						{
							GameR.mapManager.SetCurMapIndex(5);
							map.setActive(true);
							ShowLevel(false);
						}
					}
				}
				break;
			case "PreBtn":
				// At page 0 returns with no redraw and no sound.
				if(curPage>0)
				{
					curPage--;
					ShowLevel(false);
				}
				else
				{
					return;
				}
				break;
			case "NextBtn":
				curPage++;
				ShowLevel(false);
				break;
			case "BuyBtn":
				// The branch plays its own buy sound; a successful purchase also equips the
				// weapon.
				bPlaySound = false;
				GameSoundResR.gameSoundRes.PlayBuyBullet();
				WeaponR weapon = GameR.weaponManager.GetWeapon(curWp);
				int resultC = Shop.Buy(1,weapon.price);
				if(resultC>0)
				{
					weapon.setActive(true,false);
					GameR.weaponManager.EquipeGun(curWp);
					ShowWp();
				}
			
				break;
			case "BuyClipBtn":
				{
					WeaponR weaponBuy = GameR.weaponManager.GetWeapon(curWp);
					// Ammo can only be bought for an owned weapon; otherwise shows a message and
					// returns silently.
					if(!weaponBuy.active)
					{
						ShowMessage.msg.showMsg(GameStringR.cantBuyBullet);
						return;
					}
					int price = weaponBuy.getClipPrice();
				
					// Buys five clips at getClipPrice each, matching the clipPrice*5 that ShowWp
					// displays; the returned count is added to clips.
					int result = Shop.Buy(5,price);
					if(result>0)
					{
						weaponBuy.setClips(weaponBuy.clips+result,false);
						ShowWp();
						GameR.gameSoundRes.PlayBuyBullet();
					}
				}
				break;
			case "EquipBtn":
				bPlaySound = false;
				GameSoundResR.gameSoundRes.PlayEquip();
				GameR.weaponManager.EquipeGun(curWp);
				ShowWp();
				
				break;
			case "Upgrade":
                {
					int val;
					// TryParse leaves val at 0 on text that is not a number, so that input and
					// non-positive input buy nothing.
					int.TryParse(input.text, out val);
					if(val>0)
					{
						// Buys val points at price 1 each; the returned count is added to defense.
						int resvitalty = Shop.Buy(val,1);
						if(resvitalty>0)
						{
						
							PlayerRManager.player.setDefense(PlayerRManager.player.defense+resvitalty);
		
							ShowSetting();
						}
					}
				}
				break;
			case "02BreakBombBtn":
				GameR.modeManager.setCurMode(GameMode.BreakBomb);
				ShowLevel(false);
				break;
			case "03RescueHostageBtn":
				GameR.modeManager.setCurMode(GameMode.HostageRescue);
				ShowLevel(false);
				break;
			case "01CompetitiveBtn":
				GameR.modeManager.setCurMode (GameMode.CompetitiveMode);
				ShowLevel(false);
				break;
			case "Add":
				GangsterQModeManager.eCount++;
				eCount.text = ""+GangsterQModeManager.eCount;
				break;
			case "Reduce":
				// Keeps the enemy count at 2 or more; at 2 it returns without sound.
				if(GangsterQModeManager.eCount>2)
				{
					GangsterQModeManager.eCount--;
					eCount.text = ""+GangsterQModeManager.eCount;
				}
				else
				{
					return;
				}
				break;
			case "Map1Mode1":
				{
					// The map id comes from the parent object's name, so "Map2" gives 2.
					// Leaderboard ids are id for bomb, 4+id for competitive and 8+id for hostage,
					// here 2, 6 and 10.
					int id = int.Parse( UIButton.current.transform.parent.name.Replace("Map",string.Empty));
					U3dCallAndroid.ShowLeaderboardsRequested(GameR.modeManager.getBombBreakModeLevel(id-1),id);
				}
                break;
			case "Map1Mode2":
				{
					int id = int.Parse( UIButton.current.transform.parent.name.Replace("Map",string.Empty));
					PlayerRManager.player.getCTJ(id);
					U3dCallAndroid.ShowLeaderboardsRequested(PlayerRManager.player.CWin,4+id);
				}
              	break;
			case "Map1Mode3":
				{
					int id = int.Parse( UIButton.current.transform.parent.name.Replace("Map",string.Empty));
					U3dCallAndroid.ShowLeaderboardsRequested(GameR.modeManager.getHostageRescueModeLevel(id-1),8+id);
				}
				break;

			default:
                {

					if( btnName.StartsWith("Level"))
					{
						// Button number plus page offset; "Level3" on page 1 gives 3+9=12.
						int levelIndex = int.Parse(btnName.Replace("Level",string.Empty))+ levelCount*curPage;
	
						Debug.Log("level:"+levelIndex);

						// Competitive mode keeps the default of 1. Levels above the mode's stored
						// level for this map are locked, and a click on them only plays the sound.
						int curMaxLevel = 1;
						switch(GameR.modeManager.curMode)
						{
						case GameMode.BreakBomb:
							curMaxLevel = GameR.modeManager.getBombBreakModeLevel (GameR.mapManager.curMapIndex-1);
							break;
						case GameMode.HostageRescue:
							curMaxLevel = GameR.modeManager.getHostageRescueModeLevel (GameR.mapManager.curMapIndex-1);
							break;
						}
						if (levelIndex <= curMaxLevel) {
							switch (GameR.modeManager.curMode) {
							case GameMode.BreakBomb:
								BreakBombModeManager.curSelectLevel = levelIndex;
								break;
							case GameMode.HostageRescue:
								HostageRescueModeManager.curSelectLevel = levelIndex;
								break;
							}
							// True keeps the level just chosen instead of resetting it to the
							// stored level.
							ShowLevel (true);	
						}
					
					}else if(btnName.StartsWith("WeaponW"))
					{
						// "WeaponW1" selects weapon index 0.
						curWp = int.Parse(btnName.Replace("WeaponW",string.Empty))-1;
						ShowWp();
					}
				}
				break;
			}
			if (bPlaySound) {
				GameSoundResR.gameSoundRes.ButtonClick ();
			}
		}
	}
	
	void ShowSelectedTab(int tabIndex)
	{
		// Shows exactly one tab; an index outside the array hides them all.
		for(int i=0;i<selectedTab.Length;++i)
		{
			if(i==tabIndex)
			{
				selectedTab[i].gameObject.SetActive(true);
			}else
			{
				selectedTab[i].gameObject.SetActive(false);
			}
		}
	}
	
	public void ShowWp()
	{
		GameR.gameState = GameState.WEAPON;
		storeFps1.SetActive(true);
		wpFps1.SetActive(true);
		shopFps1.SetActive(false);
		setFps1.SetActive(false);
		mapFps1.SetActive(false);
		
		rankFps1.SetActive(false);
		ShowSelectedTab(1);
		
		// Fills the detail view first, then refreshes every list entry.
		WeaponR weapon = GameR.weaponManager.GetWeapon(curWp);
		wpName.text = ""+weapon.name;
		this.weapon.spriteName = weapon.spriteName;
		power.text = ""+weapon.attackPower;
		frate.text = ""+weapon.FRATES;
		clips.text = ""+weapon.clips;
		
		//FIXED SIZE
		this.weapon.width = (int)(wpScaleX * this.weapon.atlas.GetSprite (this.weapon.spriteName).width);
		this.weapon.height = (int)(wpScaleY * this.weapon.atlas.GetSprite (this.weapon.spriteName).height);
		
		// An owned weapon shows ammo purchase and equip state; an unowned one shows only its price
		// and the buy button.
		if(weapon.active)
		{
			buyBtn.gameObject.SetActive(false);
			price.gameObject.SetActive(false);
			
			buyClipBtn.SetActive(true);
			clipPrice.text = ""+(weapon.clipPrice*5);
			if(GameR.weaponManager.CheckCurGunEquiped(curWp))
			{
				equip.SetActive(true);
				equipBtn.SetActive(false);
			}
			else
			{
				equip.SetActive(false);
				equipBtn.SetActive(true);
			}
		}else
		{
			buyClipBtn.SetActive(false);
			buyBtn.SetActive(true);
			price.text = ""+weapon.price;
			price.gameObject.SetActive(true);
			
			equip.SetActive(false);
			equipBtn.SetActive(false);
		}
		
		// Reuses the weapon variable; GetWeapon(i) is read for every list index.
		for(int i=0;i<wpList.Length;++i)
		{
			weapon = GameR.weaponManager.GetWeapon(i);
			UILabel name = wpList[i].FindChild("Name").GetComponent<UILabel>();
			name.text = weapon.name;
			Transform tsPrice = wpList[i].FindChild("Price"); 
			UILabel priceLbs = tsPrice.FindChild("Price").GetComponent<UILabel>();
			if(weapon.active)
			{
				tsPrice.gameObject.SetActive(false);
			}else
			{
				priceLbs.text = ""+weapon.price;
				tsPrice.gameObject.SetActive(true);
			}
			
			UISprite wpSprite = wpList[i].FindChild("Sprite").GetComponent<UISprite>();
			
			// The "lock" child marks the currently selected entry.
			Transform curGunSelected = wpList[i].FindChild("lock");
			if(curWp==i)
			{
				curGunSelected.gameObject.SetActive(true);
			}else
			{
				curGunSelected.gameObject.SetActive(false);
			}
		}
		
		coins.text = ""+PlayerRManager.player.coins;
	}
	
	public void ShowRank()
	{
		GameR.gameState = GameState.WEAPON;
		storeFps1.SetActive(true);
		wpFps1.SetActive(false);
		shopFps1.SetActive(false);
		setFps1.SetActive(false);
		mapFps1.SetActive(false);
		
		rankFps1.SetActive(true);
		ShowSelectedTab(3);
		
		// Fills four maps of rank data, so each label array needs at least four entries.
		for(int i=0;i<4;++i)
		{
			levelModes[i].text = ""+GameR.modeManager.getBombBreakModeLevel(i);
			hostageModes[i].text = ""+GameR.modeManager.getHostageRescueModeLevel(i);
			PlayerRManager.player.getCTJ(i+1);
			customModes[i].text = ""+PlayerRManager.player.CWin;
		}
	}

	public void ShowShop()
	{
		GameR.gameState = GameState.SHOP2;
		storeFps1.SetActive(true);
		wpFps1.SetActive(false);
		shopFps1.SetActive(true);
		setFps1.SetActive(false);
		mapFps1.SetActive(false);
		
		rankFps1.SetActive(false);
		ShowSelectedTab(2);
		
		coins.text = ""+PlayerRManager.player.coins;
		
	}
	void ShowSelectedMode(int modeIndex)
	{
		for(int i=0;i<selectModes.Length;++i)
		{
			if(i==modeIndex)
			{
				selectModes[i].gameObject.SetActive(true);
			}else
			{
				selectModes[i].gameObject.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Highlights the current mode and sets its description; modes not listed leave both unchanged.
	/// </summary>
	public void ShowMode()
	{
		GameMode mode = GameR.modeManager.curMode;
		switch(mode)
		{
		case GameMode.BreakBomb: //炸弹
			ShowSelectedMode(1);
			modeDesc.text = "CHOOSE LEVEL";
			break;
		case GameMode.HostageRescue: //救援
			modeDesc.text = "CHOOSE LEVEL";
			ShowSelectedMode(2);
			break;
		case GameMode.CompetitiveMode:
			modeDesc.text = "SET COUNT AND AI";
			ShowSelectedMode(0);
			break;
		}
	}

	/// <summary>
	/// False resets the selected level to the stored level; true keeps the mode manager's current
	/// choice.
	/// </summary>
	public void ShowLevel(bool bSelectedLevel)
	{

		ShowMode ();

		GameR.gameState = GameState.LEVEL;

		storeFps1.SetActive(true);
		wpFps1.SetActive(false);
		shopFps1.SetActive(false);
		setFps1.SetActive(false);
		mapFps1.SetActive(true);
		
		rankFps1.SetActive(false);
		ShowSelectedTab(0);
		
		for(int j=0;j<maps.Length;++j)
		{
			if(GameR.mapManager.curMapIndex == j+1)
			{
				maps[j].gameObject.SetActive(true);
			}else
			{
				maps[j].gameObject.SetActive(false);
			}

			MapR map = GameR.mapManager.GetMapByIndex(j);
			// The lock panel and its price are shown only while the map is not unlocked.
			Transform lockPanel = maps[j].parent.FindChild("lock COIN");
			
			if(map.active)
			{
				lockPanel.gameObject.SetActive(false);
			}else
			{
				lockPanel.gameObject.SetActive(true);
				UILabel priceLbs =lockPanel.FindChild("Result").GetComponent<UILabel>();
				priceLbs.text = ""+map.price;
			}
		}

		GameMode mode = GameR.modeManager.curMode;
		// Bomb and hostage show the level grid and pager; competitive shows enemy count and AI
		// settings instead.
		switch(mode)
		{
		case GameMode.HostageRescue: //人质救援
		case GameMode.BreakBomb: //拆弹
			gangsterAndAiSet.gameObject.SetActive(false);
			lr.gameObject.SetActive(true);
			level.gameObject.SetActive(true);
			ShowMapsInfo(bSelectedLevel);
			break;
		case GameMode.CompetitiveMode:
			gangsterAndAiSet.gameObject.SetActive(true);
			level.gameObject.SetActive(false);
			lr.gameObject.SetActive(false);
			ShowAiAndECount();
			break;
		}
		
		
		coins.text = ""+PlayerRManager.player.coins;
	}

	/// <summary>
	/// Colours the nine buttons of the current page: green with stars up to the stored level, grey
	/// without stars above it, and amber for the selected level, painted last so it wins. For
	/// example, with stored level 5 on page 0, buttons 1–5 are green and 6–9 grey.
	/// </summary>
	void ShowMapsInfo(bool bSelectedLevel)
	{
		for(int i=0;i<levelCount;++i)
		{
			int currLevel = curPage*levelCount+i+1;
			UILabel labelNum = level.FindChild("Level"+(i+1)).FindChild("Num1").GetComponent<UILabel>();
			labelNum.text = ""+currLevel;
			UISprite sprite = level.FindChild("Level"+(i+1)).FindChild("Background").GetComponent<UISprite>();
			Transform star1 = level.FindChild("Level"+(i+1)).FindChild("Stars1");
			Transform star2 = level.FindChild("Level"+(i+1)).FindChild("Stars2");
			Transform star3 = level.FindChild("Level"+(i+1)).FindChild("Stars3");
			//通关最高的关数
			int modelevel = 1;
			switch(GameR.modeManager.curMode)
			{
			case GameMode.BreakBomb:
				modelevel = GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex-1);
				break;
			case GameMode.HostageRescue:
				modelevel = GameR.modeManager.getHostageRescueModeLevel(GameR.mapManager.curMapIndex-1);
				break;
			}
			Debug.Log ("modelevelmodelevelmodelevelmodelevelmodelevel:"+modelevel);
			if(modelevel>=currLevel)
			{
				Color color = new Color();
				
				color.a = 220f/255f;
				color.r = 56f/255f;
				color.g = 1f;
				color.b = 56f/255f;
				
				sprite.color = color;
				
				// A star count outside 0–3 leaves the stars as they were.
				int iStars = GameR.modeManager.getStars(GameR.modeManager.curMode,GameR.mapManager.curMapIndex-1,currLevel);
				switch(iStars)
				{
				case 0:
					star1.gameObject.SetActive(false);
					star2.gameObject.SetActive(false);
					star3.gameObject.SetActive(false);
					break;
				case 1:
					star1.gameObject.SetActive(true);
					star2.gameObject.SetActive(false);
					star3.gameObject.SetActive(false);
					break;
				case 2:
					star1.gameObject.SetActive(true);
					star2.gameObject.SetActive(true);
					star3.gameObject.SetActive(false);
					break;
				case 3:
					star1.gameObject.SetActive(true);
					star2.gameObject.SetActive(true);
					star3.gameObject.SetActive(true);
					break;
				}
				
			}else
			{
				Color color = new Color();
				
				color.a = 220f/255f;
				color.r = 56f/255f;
				color.g = 56f/255f;
				color.b = 56f/255;
				
				sprite.color = color;
				star1.gameObject.SetActive(false);
				star2.gameObject.SetActive(false);
				star3.gameObject.SetActive(false);
				
				Debug.Log ("LevelLock");
				
			}
            

			// The selection is rewritten on each pass with the same value, since it does not
			// depend on the button.
			if(!bSelectedLevel)
			{
				curSelectLevel = modelevel;
				switch(GameR.modeManager.curMode)
				{
				case GameMode.BreakBomb:
					BreakBombModeManager.curSelectLevel = curSelectLevel;
					break;
				case GameMode.HostageRescue:
					HostageRescueModeManager.curSelectLevel = curSelectLevel;
					break;
				}
			}
			else
			{
				switch(GameR.modeManager.curMode)
				{
				case GameMode.BreakBomb:
					curSelectLevel = BreakBombModeManager.curSelectLevel;
					break;
				case GameMode.HostageRescue:
					curSelectLevel = HostageRescueModeManager.curSelectLevel;
					break;
				}
			}
			Debug.Log ("curSelectLevelcurSelectLevelcurSelectLevelcurSelectLevel:"+curSelectLevel);
			if(curSelectLevel == currLevel)
			{
				Color color = new Color();
				
				color.a = 220f/255f;
				color.r = 255f/255f;
				color.g = 191f/255f;
				color.b = 0f;
				
				sprite.color = color;
			}
		}
	}
	
	public void ShowSetting()
	{
		GameR.gameState = GameState.SETTING;
		
		storeFps1.SetActive(true);
		wpFps1.SetActive(false);
		shopFps1.SetActive(false);
		mapFps1.SetActive(false);
		rankFps1.SetActive(false);
		
		// Maps the setting onto the slider; for example, 1.0 becomes 0.4.
		sensitivity.value = GameR.sensitivityValue *0.5f-0.1f;
		sensitivityValue.text= "Adjust Sensitivity:"+GameR.sensitivityValue;
		defense.text = "Defense:"+PlayerRManager.player.defense;
		smoothSpeedSlider.value = GameR.smoothSpeed*0.5f-0.1f;
		smoothSpeedLabel.text = "Smooth Speed:"+GameR.smoothSpeed;
		setFps1.SetActive(true);
		
		
		ShowSelectedTab(4);
		
	}

	public void SensitivityChange(){
		// Inverse of the mapping in ShowSetting: slider 0 gives 0.2 and slider 1 gives 2.2.
		GameR.sensitivityValue = (sensitivity.value + 0.1f)*2;
		sensitivityValue.text = "Adjust Sensitivity:"+GameR.sensitivityValue.ToString("0.00");
	}

	public void SmoothSpeedChange(){
		GameR.smoothSpeed = (smoothSpeedSlider.value + 0.1f)*2;
		smoothSpeedLabel.text = "Smooth Speed:"+GameR.smoothSpeed.ToString("0.00");
	}
	
	void HideAll()
	{

		storeFps1.SetActive(false);
		wpFps1.SetActive(false);
		shopFps1.SetActive(false);
		setFps1.SetActive(false);
		mapFps1.SetActive(false);
		rankFps1.SetActive(false);
	}

	IEnumerator loadScene()
	{  
		LScene = "map" + GameR.mapManager.curMapIndex;
        Debug.Log(LScene);

        GameR.async = Application.LoadLevelAsync(LScene);
        // Holding activation keeps the loaded scene inactive, with progress stopping at 0.9, until
        // CompleteSlider sets it true.
        GameR.async.allowSceneActivation = false;
        
        yield return GameR.async;
       
	}

	public void ShowAiAndECount()
	{
		eCount.text = "" + GangsterQModeManager.eCount;
		// AI is stored as 0–100 against a slider of 0–1; AiSliderChange truncates back, so 0.456
		// gives 45.
		eAiSlider.value = GangsterQModeManager.ai / 100f;
	}

	public void AiSliderChange()
	{
		GangsterQModeManager.ai = (int)(eAiSlider.value*100);
	}

	public UISlider slider;
	
	void OnGUI()
	{
		if (GameR.gameState == GameState.PROGRESS)
		{
            // Polled on every GUI event while loading; 0.9 means loaded and waiting for
            // activation.
            slider.value = GameR.async.progress;

			if (GameR.async.progress >= 0.9f || GameR.async.isDone)
			{
                // Releases activation after 0.1 s, with the bar shown full.
                Invoke("CompleteSlider", 0.1f);
                slider.value = 1.0f;
			}
			
		}
	}

    public void CompleteSlider()
    {
        GameR.async.allowSceneActivation = true;
    }

	public void ShowProgressUI()
	{
		// Stores the current settings through GameR's setters before entering PROGRESS, which
		// blocks OnClick and starts the polling in OnGUI.
		GameR.SetSensitivityValue (GameR.sensitivityValue);
		GameR.SetSmoothSpeed (GameR.smoothSpeed);
		GameR.SetGameState(GameState.PROGRESS);
		slider.gameObject.SetActive(true);
	}
}
