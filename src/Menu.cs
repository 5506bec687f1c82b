/*
 * Drives the main menu scene and holds itself in the static menuScript for other scripts to reach.
 * On the first start it shows the loading screen; on later returns it goes straight to the map
 * store and raises one-time map-unlock notices. The static bStarted flag is what tells these two
 * cases apart. Button presses arrive through MenuBtnResponse, which routes them to the store, the
 * exit panel, the Android bridge, ads or gift packs.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	
	public static Menu menuScript;
	public GameObject menuObj;

	/// <summary>
	/// Static, so it survives scene reloads; it is false only until the first Start finishes.
	/// </summary>
	public static bool bStarted;

	
	public GameObject BigGiftPacksBtn8;
	public GameObject BigGiftPacksBtn4;
	
	//中文港台
	public string[] MapNameChinese = new string[4];

	//英文
	public string[] MapNameEnglish = new string[4];
	
	
	// Use this for initialization
	void Start () {
		Debug.Log (" +++++++++++++++++ Start Menu");


		menuScript = this;
		// Showing and then hiding the menu sets the game state to MENU before either branch below
		// opens another screen.
		ShowMenu (true);
		
		//刷新状态 重新检查gift map 
		if(bStarted){



			ShowMenu(false);
			if(Random.Range(0,2) == 0){
				Store.storeScript.ShowStore(true,GameState.MAP);
			}
			else{
				Store.storeScript.ShowStore(true,GameState.MAP);
			}
			


			Invoke("ShowGift", 0.1f);

			// 未解锁提示
			ShowUnlockedTips ();

		}
		else{

			ShowMenu(false);
			Loading.loadScript.ShowLoading(true);


		}


		bStarted = true;


	}
	
	
	
	void ShowUnlockedTips()
	{

		string name = string.Empty;

		// Levels default to 1, so a map with no saved sniper progress raises no notice while
		// limitLevel is 1 or more. Example: limitLevel 5 and a saved level of 6 for map index 3
		// fill the second tip slot, named with entry [2].
		int sniperLevel = GameR.modeManager.getSniperModeLevel (3);
		if (sniperLevel > Store.storeScript.limitLevel) {
			// Setting this flag right away makes each notice appear only once per saved profile.
			if(!PreviewLabs.PlayerPrefs.GetBool("unlockedmap3",false))
			{
				GameSoundResR.gameSoundRes.Playunlock_3();
				PreviewLabs.PlayerPrefs.SetBool("unlockedmap3",true);
				
				Store.storeScript.unlockedTipsObj_2.SetActive(true);

				// The language is read from Unity's own PlayerPrefs, not the PreviewLabs store
				// that holds the unlock flags; any value other than chinese falls back to English.
				if(PlayerPrefs.GetString("language",string.Empty) == "chinese")
				{
					name = this.MapNameChinese[2];
				}else{
					name = this.MapNameEnglish[2];
				}
	
				// The localized canunlocked template gets the map name as its first format
				// argument.
				Store.storeScript.unlockedTipsLabel_2.text = string.Format (GameR.Instance.GetCharStr ("canunlocked"), name);
			}                              
		}


		sniperLevel = GameR.modeManager.getSniperModeLevel (2);
		if (sniperLevel > Store.storeScript.limitLevel) {


			if(!PreviewLabs.PlayerPrefs.GetBool("unlockedmap2",false))
			{
				GameSoundResR.gameSoundRes.Playunlock_2();
				PreviewLabs.PlayerPrefs.SetBool("unlockedmap2",true);
				
				Store.storeScript.unlockedTipsObj_1.SetActive(true);

				if(PlayerPrefs.GetString("language",string.Empty) == "chinese")
				{
					name = this.MapNameChinese[1];
				}else{
					name = this.MapNameEnglish[1];
				}


				Store.storeScript.unlockedTipsLabel_1.text = string.Format (GameR.Instance.GetCharStr ("canunlocked"), name);

			}                              
		}



		sniperLevel = GameR.modeManager.getSniperModeLevel (1);
		if (sniperLevel > Store.storeScript.limitLevel) {

			if(!PreviewLabs.PlayerPrefs.GetBool("unlockedmap1",false))
			{
				GameSoundResR.gameSoundRes.Playunlock_1();
				PreviewLabs.PlayerPrefs.SetBool("unlockedmap1",true);
				
				Store.storeScript.unlockedTipsObj.SetActive(true);
				

				if(PlayerPrefs.GetString("language",string.Empty) == "chinese")
				{
					name = this.MapNameChinese[0];
				}else{
					name = this.MapNameEnglish[0];	
				}
				


				Store.storeScript.unlockedTipsLabel.text = string.Format (GameR.Instance.GetCharStr ("canunlocked"), name);
			}                              
		}
				
	}



	void ShowGift()
	{

	}



	
	
	// Update is called once per frame
	void Update () {
		
	}


	//===============  View ===============
	public void ShowMenu(bool bShow){
		
		if(bShow){
			
			GameR.SetGameState(GameState.MENU);
			
			menuObj.SetActive(true);
			
			// Only active descendants are returned; because menuObj was just turned on, every
			// active child named title is found and hidden.
			Transform[] tfs	=	menuObj.GetComponentsInChildren<Transform>();
			
			foreach(Transform tf in tfs){
				

				if(tf.gameObject.name.Equals("title")){
					
					tf.gameObject.SetActive(false);
				}
			}
		}
		else{
			
			menuObj.SetActive(false);
		}

		// Both gift-pack buttons are hidden on every call, whether the menu opens or closes.
		BigGiftPacksBtn8.SetActive(false);
		BigGiftPacksBtn4.SetActive(false);
	}
	
	
	public void DelayOpenExitDialog()
	{
		U3dCallAndroid.OpenExitDialog();
	}
	
	public void MenuBtnResponse(){
		
		// BtnClick.btnname must already hold the pressed button's name; names not listed below do
		// nothing.
		string btnName	=	BtnClick.btnname;
		switch(btnName){

		case "Play":
			ShowMenu(false);
			// The flag defaults to true, so the first Play ever skips the interstitial ad and
			// every later press shows it.
			if(PreviewLabs.PlayerPrefs.GetBool("isFirstAd",true))
			{
				PreviewLabs.PlayerPrefs.SetBool("isFirstAd",false);

			}
			else
			{
				AdTool.ShowAdAndVideo(AdTool.AdShowType.TableScreenAd03, null, null);
			}
			
			Store.storeScript.ShowStore(true,GameState.MAP);
			break;
		case "Rate":
			
			
			U3dCallAndroid.rateGame();
			break;
		case "Share":
			
			
			U3dCallAndroid.ShareOther();
			break;
		case "Set":
			ShowMenu(false);
			Store.storeScript.ShowStore(true,GameState.SET);
			break;

		case "Exit":




			// The second argument tells Exit (true) apart from More (false) in the same exit
			// panel.
			Exit.exitScript.ShowExit(true,true);
			break;
	
		case "More":
			Exit.exitScript.ShowExit(true,false);
			break;
		case "Game1":
			U3dCallAndroid.OpenDownload("com.d3.fs");
			break;
			
		case "Game2":
			
			break;
		case "GetFreeCoins":
			
		
			AdTool.ShowAdAndVideo(AdTool.AdShowType.VideoAd01, delegate {
				//播放视频广告成功后给予500金币
				PlayerRManager.player.setCoins(PlayerRManager.player.coins +500);
				ShowPopup.popups.Clear();
				Popups popups = new Popups(0, 500);
				ShowPopup.popups.Add(popups);
				ShowPopup.Showpopup.showPopupList();
				Store.storeScript.UpdateStore();
			}, null);
			break;
		case "BigGiftPacksBtn8":
			//购买礼包
			BuyBigGiftPacks.instance.ShowAward(BuyBigGiftPacks.AwardType.AwardType03);
			// position is set after ShowAward, so ShowAward still sees the value that was there
			// before.
			BuyBigGiftPacks.position = "pos2";
			break;
		case "BigGiftPacksBtn4":
			//购买礼包
			BuyBigGiftPacks.instance.ShowAward(BuyBigGiftPacks.AwardType.AwardType01);
			BuyBigGiftPacks.position = "pos2";
			break;
		}
		
	}
	
}
