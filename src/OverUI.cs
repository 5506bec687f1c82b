/*
 * Drives the end-of-round screen. ShowGameOver plays the win or loss sound, sets the game state to
 * QGAMEOVER, picks the title, buttons and level unlocks, and wears down the selected armor and
 * gloves. After DelayTime it invokes ShowQOver, which fills the kills, headshots, time and reward
 * labels per game mode, pays the coins, saves stars and advances the mode's static level counter
 * on a win. Stars and ShowCBtn are revealed by name through Invoke at one-second steps.
 * ResponseQOverBtn dispatches on the static BtnClick.btnname for every panel button, and the menu
 * button starts an asynchronous scene load that OnGUI tracks on the slider.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class OverUI : MonoBehaviour {
	public GameObject qOver;
	public UILabel kills;
	public UILabel headShots;
	public UILabel time;
	public UILabel reward;
	public GameObject levelObj;
	public UILabel level;
	public GameObject nextLevelBtn;
	private bool btnEnable;

	public UILabel result;

	public UILabel mode;

	/// <summary>
	/// Assigned in Start, so it stays null until this component's Start has run.
	/// </summary>
	public static OverUI overUIScript;

	private GameObject go1;
	private GameObject go2;
	private GameObject go3;

	public GameObject[] starsParent;

	/// <summary>
	/// Indexed 0 to 2 by ClearAllStars and star1 to star3, so it must hold at least three entries.
	/// </summary>
	public GameObject[] stars;

	public GameObject starBg;
	/// <summary>
	/// Scene name loaded in the background when the menu button is pressed.
	/// </summary>
	public static string LScene="UI2";
	
	public UISlider slider;

	public GameObject rankObj;

	public GameObject giftPacksObj;

	/// <summary>
	/// Loading overlay shown while a purchase is pending; Start calls SetActive on it, so it must
	/// be assigned despite the null initializer.
	/// </summary>
	public GameObject loadDataObj=null;

	public GameObject GetFreeCoinsObj;

	public GameObject winTopObj;

	public GameObject failTopObj;

	public GameObject bg1;

	public GameObject icon1;

	public GameObject font1;

	public GameObject coin1;

	// Use this for initialization
	void Start () {
		qOver.SetActive(false);
		overUIScript = this;
		loadDataObj.SetActive (false);
	}
	
	/// <summary>
	/// Called before each result display and when leaving to the menu, so stars lit in a previous
	/// round do not stay visible.
	/// </summary>
	private void ClearAllStars() {
		stars[0].SetActive(false);
		stars[1].SetActive(false);
		stars[2].SetActive(false);
	}
	
	/// <summary>
	/// star1, star2, star3 and ShowCBtn are scheduled by string through Invoke, so renaming them
	/// breaks the reveal without a compile error.
	/// </summary>
	public void star1() {
		stars[0].SetActive(true);
	}
	
	public void star2() {
		stars[1].SetActive(true);
	}
	
	public void star3() {
		stars[2].SetActive(true);
	}
	
	/// <summary>
	/// Seconds between ShowGameOver and the delayed ShowQOver call.
	/// </summary>
	public float DelayTime;
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Activation is held back, so Unity keeps progress at 0.9 until CompleteSlider sets
	/// allowSceneActivation. The handle lives in GameR.async so OnGUI can read it.
	/// </summary>
	IEnumerator loadScene()
	{
		GameR.async = Application.LoadLevelAsync(LScene);
		GameR.async.allowSceneActivation = false;
		yield return GameR.async;
	}
	
	public void ResponseQOverBtn() {
		// Once the loading state is set, every button is ignored, so a second load or reload
		// cannot start.
		if (GameR.gameState == GameState.PROGRESS) {
			return;
		}
		string btnname = BtnClick.btnname;
		switch (btnname) {
		case "RestartBtn": {
			PlayUI.flag = false;
			PlayerRManager.player.blood = 100.0f;
			qOver.SetActive(false);
			// ShowQOver increments these counters after a win, so they are stepped back here to
			// replay the same level. Competitive, knife and elite modes are never advanced there
			// and are left alone.
			if(GameR.gameManager.bWin){
				switch(GameR.modeManager.curMode){
				case GameMode.SniperMode:GangsterManagerS.curSelectLevel--;break;
				case GameMode.HostageRescue:HostageRescueModeManager.curSelectLevel--;break;
				case GameMode.BreakBomb:BreakBombModeManager.curSelectLevel--;break;
				case GameMode.ZombieMode:ZombieQModeManager.curSelectLevel--;break;
				}
			}

			Application.LoadLevel(Application.loadedLevel);
			break;
		}
			
		case "MenuBtn": {
			AdTool.ShowAdAndVideo(AdTool.AdShowType.TableScreenAd02);
			PlayUI.flag = false;
			ClearAllStars();
			
			GameR.gameManager.AddYDCount();
			StartCoroutine(loadScene());
			ShowProgressUI();
			break;
		}
			
		case "NextLevelBtn": {
			PlayUI.flag = false;
			PlayerRManager.player.blood = 100.0f;
			qOver.SetActive(false);
			// Same reload as restart, but the counter keeps the increment from ShowQOver, so the
			// following level is played.
			Application.LoadLevel(Application.loadedLevel);
			break;
		}
			
		case "RateBtn": {
			U3dCallAndroid.rateGame();
			break;
		}
			
		case "ShareBtn": {
			U3dCallAndroid.ShareOther();
			break;
		}
			
		case "RankBtn": {
			BuyBigGiftPacks.position="pos6";
			giftPacksObj.SetActive(true);
			break;
		}
		case "MoreBtn": {
			U3dCallAndroid.ShowMoreGames();
			break;
		}
		case "GetFreeCoins":{
			// ShowQOver has already paid the base reward, so two more multiples are added and the
			// label shows the total. With rewardCoins of 100 the label reads 300 and 200 coins are
			// added. The collider is then disabled and the hide child shown so the bonus cannot be
			// claimed twice; ShowGameOver re-arms both on the next win.
			AdTool.ShowAdAndVideo(AdTool.AdShowType.VideoAd03,()=>{
				reward.text =(GameManagerR.rewardCoins * 3).ToString();
				PlayerRManager.player.setCoins(PlayerRManager.player.coins + GameManagerR.rewardCoins * 2);
				ShowMessage.msg.showMsg(string.Format(GameR.Instance.GetCharStr("Get1000Coins"), GameManagerR.rewardCoins * 2));
				PlayUI.playUIScript.updatePlayData();
				GetFreeCoinsObj.SetActive(failTopObj!=null);
				GetFreeCoinsObj.GetComponent<BoxCollider>().enabled=false;
				GetFreeCoinsObj.transform.FindChild("hide").gameObject.SetActive(true);
			});
			break;
		}	
		case "Sure":{
				// The overlay stays up until PaymentTool calls either the success or the failure
				// callback, both of which hide it.
				loadDataObj.SetActive(true);
				PaymentTool.PurchaseProduct(3,"pos6",()=>{
					loadDataObj.SetActive(false);
					//购买成功
					PlayerRManager.player.setCoins(PlayerRManager.player.coins+2000);
					ShowMessage.msg.showMsg(string.Format(GameR.Instance.GetCharStr("Get1000Coins"), 2000));
					GameR.weaponManager.GetWeapon(3).setActive(true,false);
					GameR.weaponManager.GetWeapon(2).setActive(true,false);
					rankObj.SetActive(false);
				},()=>{
					loadDataObj.SetActive(false);
				});
				// The gift pack panel closes at once, without waiting for the purchase result.
				giftPacksObj.SetActive(false);
				
				break;
			}
		case "Close":{
				giftPacksObj.SetActive(false);
				break;
			}
		}
		
	}
	
	private void ShowQOver() {
		// Reports the end of the level, then clears stars and effects before opening qOver, so
		// nothing from the previous round remains visible.
		StatisticsTool.instance.endGameLevels(GameR.mapManager.curMapIndex, GangsterManagerS.curSelectLevel);
		QDT.qdt.ShowResult(false, false);
		btnEnable = false;
		ClearAllStars();
		GameR.gameManager.ClearEffect();
		qOver.SetActive(true);
		
		slider.gameObject.SetActive(false);
		
		if (GameR.gameManager.bWin) {
			starBg.SetActive(true);
		}
		else {
			starBg.SetActive(false);
		}
		
		PlayerRManager.player.addKillCount(GangsterManagerS.gCountKilled_DefaultMode);
		int getcoins;
		if(GameR.modeManager.curMode!=GameMode.ZombieMode)
			getcoins = GameManagerR.rewardCoins ;
		else
			getcoins = GameManagerR.rewardCoins;
		// Each mode reads counts from its own static manager. Played time is Time.time minus the
		// mode's recorded start, truncated to whole seconds.
		switch (GameR.modeManager.curMode) {
		case GameMode.CompetitiveMode:
		case GameMode.KnifeMode: {
			kills.text = string.Empty + GangsterQModeManager.killedCount;
			headShots.text = string.Empty + GangsterQModeManager.headshots;
			time.text = string.Empty + (int)(Time.time - GangsterQModeManager.playTime);
			if (GameR.modeManager.curMode == GameMode.CompetitiveMode) {
				reward.text = string.Empty + getcoins;
				PlayerRManager.player.setCTJ(GameR.gameManager.bWin, GangsterQModeManager.killedCount, GangsterQModeManager.headshots);
			}
			else if (GameR.modeManager.curMode == GameMode.SniperMode) {
				reward.text = string.Empty + getcoins;
				PlayerRManager.player.setSTJ(GameR.gameManager.bWin, GangsterQModeManager.killedCount, GangsterQModeManager.headshots);
			}
			else if (GameR.modeManager.curMode == GameMode.KnifeMode) {
				reward.text = string.Empty + getcoins;
				PlayerRManager.player.setKTJ(GameR.gameManager.bWin, GangsterQModeManager.killedCount, GangsterQModeManager.headshots);
			}
			levelObj.SetActive(false);
			PlayerRManager.player.setCoins(PlayerRManager.player.coins + getcoins);
			
			if (GameR.gameManager.bWin) {
				PlayerR player = PlayerRManager.player;
				// Stars come from hit accuracy: above 0.7 gives three, above 0.5 up to 0.7 gives
				// two, anything else gives one. For example, 8 hits of 10 shots is 0.8 and earns
				// three stars, 6 of 10 earns two, and exactly 5 of 10 earns one. With zero shots
				// the ratio is not a usable number, so the explicit zero check is what grants
				// three.
				float rate = (float)player.shoothited / player.shootCount;
				if (rate > 0.7f || player.shootCount == 0) {
					// Each star appears one second after the previous one, and ShowCBtn follows
					// one second after the last.
					Invoke("star1", 1.0f);
					Invoke("star2", 2.0f);
					Invoke("star3", 3.0f);
					Invoke("ShowCBtn", 4.0f);
				}
				else if (rate <=0.7f && rate > 0.5f) {
					Invoke("star1", 1.0f);
					Invoke("star2", 2.0f);
					Invoke("ShowCBtn", 3.0f);
				}
				else {
					Invoke("star1", 1.0f);
					Invoke("ShowCBtn", 2.0f);
				}
			}
			else {
				Invoke("ShowCBtn", 1.0f);
			}
			break;
		}
		
            case GameMode.ZombieMode:
		{
			kills.text = string.Empty + ZombieQModeManager.killedCount;
			headShots.text = string.Empty + ZombieQModeManager.headshots;
			time.text = string.Empty + (int)(Time.time - ZombieQModeManager.playTime);
			reward.text = string.Empty + getcoins;
			levelObj.SetActive(true);
			PlayerR player = PlayerRManager.player;
			player.setCoins(player.coins + getcoins);
			level.text = "L:"+ZombieQModeManager.curSelectLevel;
			if (GameR.gameManager.bWin) {
				float rate = (float)player.shoothited / player.shootCount;
				Debug.Log(player.shoothited);
				Debug.Log(player.shootCount);
				int starCount;
				Debug.Log("score:" + rate);
				if (rate > 0.7f || player.shootCount == 0) {
					starCount = 3;
					Invoke("star1", 1.0f);
					Invoke("star2", 2.0f);
					Invoke("star3", 3.0f);
					Invoke("ShowCBtn", 4.0f);
					
				}
				else if (rate <=0.7f && rate > 0.5f) {
					starCount = 2;
					Invoke("star1", 1.0f);
					Invoke("star2", 2.0f);
					Invoke("ShowCBtn", 3.0f);
					
				}
				else {
					starCount = 1;
					Invoke("star1", 1.0f);
					Invoke("ShowCBtn", 2.0f);
					
				}
				
				// The saved record is only ever raised. With two stars saved, a three-star win
				// stores three, while a one-star win leaves two.
				int ownStarCount = GameR.modeManager.getStars(GameR.modeManager.curMode, GameR.mapManager.curMapIndex-1, ZombieQModeManager.curSelectLevel);
				if (starCount > ownStarCount) {
					GameR.modeManager.setStars(GameR.modeManager.curMode, GameR.mapManager.curMapIndex-1, 
						ZombieQModeManager.curSelectLevel, starCount);
				}
				
				// This increment is what makes NextLevelBtn play the following level, and it is
				// what RestartBtn undoes.
				ZombieQModeManager.curSelectLevel++;
			} else {
				Invoke("ShowCBtn", 1.0f);
			}
			break;
		}
		
            case GameMode.EliteMode:
		{
			kills.text = string.Empty + EliteQModeManager.killedCount;
			headShots.text = string.Empty + EliteQModeManager.headshots;
			time.text = string.Empty + (int)(Time.time - EliteQModeManager.playTime);
			reward.text = string.Empty + getcoins;
			levelObj.SetActive(false);
			PlayerRManager.player.setCoins(PlayerRManager.player.coins + getcoins);
			PlayerRManager.player.setETJ(GameR.gameManager.bWin, EliteQModeManager.killedCount, EliteQModeManager.headshots);
			Invoke("ShowCBtn", 1.0f);
			break;
		}
		
            case GameMode.SniperMode:
		{
			kills.text = string.Empty + GangsterManagerS.gCountKilled_DefaultMode;
			headShots.text = string.Empty + GangsterManagerS.headshots;
			time.text = string.Empty + (int)(Time.time - GangsterManagerS.playTime);
			reward.text = string.Empty + getcoins;
			levelObj.SetActive(true);
			PlayerR player = PlayerRManager.player;
			player.setCoins(player.coins + getcoins);
			// Sniper mode shows no stars and schedules no ShowCBtn; a win only advances the level
			// counter.
			level.text =  "L" + GangsterManagerS.curSelectLevel;
			if (GameR.gameManager.bWin) {
				GangsterManagerS.curSelectLevel++;
			}
			break;
		}
		
            case GameMode.HostageRescue:
		{
			kills.text = string.Empty + HostageRescueModeManager.killedCount;
			headShots.text = string.Empty + HostageRescueModeManager.headshots;
			time.text = string.Empty + (int)(Time.time - HostageRescueModeManager.playTime);
			reward.text = string.Empty + getcoins;
			levelObj.SetActive(true);
			PlayerR player = PlayerRManager.player;
			player.setCoins(player.coins + getcoins);
			level.text = "L" + HostageRescueModeManager.curSelectLevel;
			
			if (GameR.gameManager.bWin) {
				float rate = (float)player.shoothited / player.shootCount;
				Debug.Log(player.shoothited);
				Debug.Log(player.shootCount);
				int starCount;
				Debug.Log("score:" + rate);
				// Here three stars are also given when no hits were recorded.
				if (rate > 0.7f||player.shoothited==0) {
					starCount = 3;
					Invoke("star1", 1.0f);
					Invoke("star2", 2.0f);
					Invoke("star3", 3.0f);
					Invoke("ShowCBtn", 4.0f);
				}
				else if (rate <=0.7f && rate > 0.5f) {
					starCount = 2;
					Invoke("star1", 1.0f);
					Invoke("star2", 2.0f);
					Invoke("ShowCBtn", 3.0f);
				}
				else {
					starCount = 1;
					Invoke("star1", 1.0f);
					Invoke("ShowCBtn", 2.0f);
				}
				int ownStarCount = GameR.modeManager.getStars(GameR.modeManager.curMode, GameR.mapManager.curMapIndex-1, 
					HostageRescueModeManager.curSelectLevel);
				if (starCount > ownStarCount) {
					GameR.modeManager.setStars(GameR.modeManager.curMode, GameR.mapManager.curMapIndex-1, 
						HostageRescueModeManager.curSelectLevel, starCount);
				}
				
				HostageRescueModeManager.curSelectLevel++;
			} else {
				Invoke("ShowCBtn", 1.0f);
			}
			break;
		}
		case GameMode.BreakBomb:
		{
			kills.text = string.Empty + BreakBombModeManager.killedCount;
			headShots.text = string.Empty + BreakBombModeManager.headshots;
			time.text = string.Empty + (int)(Time.time - BreakBombModeManager.playTime);
			reward.text = string.Empty + getcoins;
			levelObj.SetActive(true);
			PlayerR player = PlayerRManager.player;
			player.setCoins(player.coins + getcoins);
			level.text = "L" + BreakBombModeManager.curSelectLevel;
			
			if (GameR.gameManager.bWin) {
				float rate = (float)player.shoothited / player.shootCount;
				Debug.Log(player.shoothited);
				Debug.Log(player.shootCount);
				int starCount;
				Debug.Log("score:" + rate);
				if (rate > 0.7f||player.shoothited==0) {
					starCount = 3;
					Invoke("star1", 1.0f);
					Invoke("star2", 2.0f);
					Invoke("star3", 3.0f);
					Invoke("ShowCBtn", 4.0f);
				}
				else if (rate <=0.7f && rate > 0.5f) {
					starCount = 2;
					Invoke("star1", 1.0f);
					Invoke("star2", 2.0f);
					Invoke("ShowCBtn", 3.0f);
				}
				else {
					starCount = 1;
					Invoke("star1", 1.0f);
					Invoke("ShowCBtn", 2.0f);
				}
				int ownStarCount = GameR.modeManager.getStars(GameR.modeManager.curMode, GameR.mapManager.curMapIndex-1, 
															  BreakBombModeManager.curSelectLevel);
				if (starCount > ownStarCount) {
					GameR.modeManager.setStars(GameR.modeManager.curMode, GameR.mapManager.curMapIndex-1, 
											   BreakBombModeManager.curSelectLevel, starCount);
				}
				
				BreakBombModeManager.curSelectLevel++;
			} else {
				Invoke("ShowCBtn", 1.0f);
			}
			break;
		}
		}
		// The reward label set in each mode case is overwritten at the end with the plain
		// rewardCoins value.
		PlayUI.playUIScript.ShowPlay(false);

		ShowRateDelay ();

		reward.text = GameManagerR.rewardCoins.ToString();
	}
	
	private void EnableBtn() {
		btnEnable = true;
	}
	
	void ShowRateDelay(){
		// The prompt appears only while rateCount is below 3, and AddRateCount is called each time
		// it is shown.
		if (PlayerRManager.player.rateCount < 3) {
			PlayRateFps1.playRateScript.ShowPlayRate ();
			PlayerRManager.player.AddRateCount();
		}
	}
	
	/// <summary>
	/// On a loss, reason 1 selects the TIME UP title; any other value shows YOU FAIL.
	/// </summary>
	public void ShowGameOver(int reason) {
		PlayUI.playUIScript.LvupSet (false);

		QDT.qdt.showShadyEnd ();

		if (GameR.gameManager.bWin) {
			GamePlayR.gameSoundResPlay.PlayWin();
		}
		else {
			GamePlayR.gameSoundResPlay.PlayLost();
		}
		
		bg1.SetActive(false);
		font1.SetActive(false);
		icon1.SetActive(false);
		coin1.SetActive(false);

		// Marks the guide as finished after the first game over, whatever the result.
		if (PlayerPrefs.GetInt("isguideover", 0) != 1)
			PlayerPrefs.SetInt("isguideover", 1);
		
		FireBtnClick.bPressedFireBtn = false;
		
		// QGAMEOVER lets ResponseQOverBtn handle clicks again after a loading state.
		GameR.SetGameState(GameState.QGAMEOVER);
		
		loadDataObj.SetActive (false);
		
		if(!GameR.gameManager.bWin){
			rankObj.SetActive(!GameR.weaponManager.GetWeapon(3).active);
		}
		
		GetFreeCoinsObj.SetActive (GameR.gameManager.bWin);

		winTopObj.SetActive (GameR.gameManager.bWin);
		failTopObj.SetActive (!GameR.gameManager.bWin);
		
		if (GameR.gameManager.bWin) {
			bg1.SetActive(true);
			font1.SetActive(true);
			icon1.SetActive(true);
			coin1.SetActive(true);

			result.text = "YOU WIN!";
			result.color = Color.green;
			
			// Re-arms the free coins button that the ad reward disabled in an earlier round.
			GetFreeCoinsObj.GetComponent<BoxCollider>().enabled=true;
			GetFreeCoinsObj.transform.FindChild("hide").gameObject.SetActive(false);
			
			if(GameR.modeManager.curMode == GameMode.CompetitiveMode){
				levelObj.SetActive(false);
				nextLevelBtn.SetActive(false);	
			}else
			{
				if(GameR.modeManager.curMode == GameMode.ZombieMode)
				{
					// This runs before the delayed ShowQOver, so the counter still holds the level
					// just played. If it is at or past the stored unlocked level, the unlock moves
					// forward. For example, a stored level of 3 with level 3 won becomes 4, while
					// winning level 1 again changes nothing.
					if(ZombieQModeManager.curSelectLevel>= GameR.modeManager.zombieModeLevel)
					{
						GameR.modeManager.SetZombieModeLevel(ZombieQModeManager.curSelectLevel + 1);
					}
				}
				else if(GameR.modeManager.curMode == GameMode.SniperMode)
				{
					// Unlock progress for sniper, hostage and bomb modes is stored per map,
					// indexed by curMapIndex-1.
					int curMapSniperModel = GameR.modeManager.getSniperModeLevel(GameR.mapManager.curMapIndex-1);
					if (GangsterManagerS.curSelectLevel >= curMapSniperModel) {
						GameR.modeManager.setSniperModeLevel(GameR.mapManager.curMapIndex-1, curMapSniperModel + 1);
					}
					levelObj.SetActive(true);
					level.text =  "L" + GangsterManagerS.curSelectLevel;
					nextLevelBtn.SetActive(true);	
				}
				else if(GameR.modeManager.curMode == GameMode.HostageRescue)
				{
					int curMapSniperModel = GameR.modeManager.getHostageRescueModeLevel(GameR.mapManager.curMapIndex-1);
					if (HostageRescueModeManager.curSelectLevel >= curMapSniperModel) {
						GameR.modeManager.setHostageRescueModeLevel(GameR.mapManager.curMapIndex-1, curMapSniperModel + 1);
					}
					levelObj.SetActive(true);
					level.text =  "L" + HostageRescueModeManager.curSelectLevel;
					nextLevelBtn.SetActive(true);
				}
				else if(GameR.modeManager.curMode == GameMode.BreakBomb)
				{
					int curMapSniperModel = GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex-1);
					if (BreakBombModeManager.curSelectLevel >= curMapSniperModel) {
						GameR.modeManager.setBombBreakModeLevel(GameR.mapManager.curMapIndex-1, curMapSniperModel + 1);
					}
					levelObj.SetActive(true);
					level.text =  "L" + BreakBombModeManager.curSelectLevel;
					nextLevelBtn.SetActive(true);
				}
				else
				{
					levelObj.SetActive(false);
					nextLevelBtn.SetActive(false);
				}
			}
		}
		else {
			if (reason == 1) {
				// Time up
				result.text = "TIME UP";
				result.color = Color.red;
			} else {
				result.text = "YOU FAIL";
				result.color = Color.gray;
			}
			nextLevelBtn.SetActive(false);
		}

		// Each game over wears the selected armor and gloves by one point of damage, and when
		// damage reaches zero one item of the count is used up. For example, damage 1 becomes 0
		// and the count drops by one.
		PropR armor = GameR.propManager.getCurSelectedArmor();
		if(armor.getCount()>0)
		{
			armor.setDamage(armor.getDamage()-1,false);
			if(armor.getDamage()<=0)
			{
				armor.setCount(armor.getCount()-1,false);   //用完
			}
			Debug.Log("armor.getDamage():"+armor.getDamage());
		}
		
		PropR gloves = GameR.propManager.getCurSelectedGloves();
		if(gloves.getCount()>0)
		{
			gloves.setDamage(gloves.getDamage()-1,false);
			if(gloves.getDamage()<=0)
			{
				gloves.setCount(gloves.getCount()-1,false);  //用完
			}
			Debug.Log("gloves.getDamage():"+gloves.getDamage());
		}
		
		// ShowQOver fills the labels, pays the reward and advances levels, and it runs only after
		// this delay.
		Invoke("ShowQOver", DelayTime);
	}
	
	void ShowCBtn() {
	}
	
	/// <summary>
	/// While the state is PROGRESS, the slider mirrors the async load. Once progress reaches 0.9,
	/// where a load with activation held back stops, the slider is filled and CompleteSlider is
	/// scheduled to let the scene activate.
	/// </summary>
	void OnGUI () {
		if (GameR.gameState == GameState.PROGRESS) {
			slider.value = GameR.async.progress;
			if(GameR.async.progress >= 0.9f || GameR.async.isDone)
			{
				Invoke("CompleteSlider",0.1f);
				slider.value=1;
			}
		}
		
	}
	
	public void CompleteSlider()
	{
		GameR.async.allowSceneActivation = true;
	}
	
	public void ShowProgressUI()
	{
		// Setting PROGRESS blocks further button handling and turns on the slider updates in
		// OnGUI.
		GameR.SetGameState(GameState.PROGRESS);
		slider.gameObject.SetActive (true);
	}
}
