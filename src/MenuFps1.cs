/*
 * Main menu for the FPS scene: Start sets the player's health back to 100 and shows the menu.
 * OnClick routes NGUI presses by button name to the StoreFps1 screens or the Android bridge, and
 * hides the menu whenever another screen takes over.
 */
using UnityEngine;

public class MenuFps1 : MonoBehaviour {
	
	public static MenuFps1 menuScript;
	public GameObject menuFps1;
	
	public static bool bStarted;


	
	// Use this for initialization
	void Start () {

		PlayerRManager.player.blood = 100;

		menuScript = this;
		ShowMenu();
		

		

		
		bStarted = true;

	}
	
	public void ShowAdsDelay(){

		
	}
		
	// Update is called once per frame
	void Update () {
		
	}

	//====================Response=====================
	
	
	public void OnClick(){
		
		// UIButton.current is the NGUI button raising this event, so the switch depends on the
		// button objects' names.
		string btnName = UIButton.current.gameObject.name;
		Debug.Log(btnName);	
		
		switch(btnName){
			
		case "PlayBtn":
			StoreFps1.storeScript.ShowLevel(false);
			menuFps1.SetActive (false);

			break;

		case "ShopBtn":
			
			StoreFps1.storeScript.ShowShop();

			menuFps1.SetActive (false);
			break;

		case "SettingBtn":
			
			StoreFps1.storeScript.ShowSetting();

			menuFps1.SetActive (false);
			break;
			
		case "MoreBtn":
			break;
			
		case "ExitBtn":

			// Invoke finds the method by its name after one second, so renaming
			// DelayOpenExitDialog stops Exit from working.
			Invoke("DelayOpenExitDialog",1f);
			
			break;
		case "ShareBtn":
			
			U3dCallAndroid.ShareOther();
			break;
		case "RateBtn":
			
			U3dCallAndroid.rateGame();
			break;
		
		}
		GameSoundResR.gameSoundRes.ButtonClick();
		
	}
	
	public void DelayOpenExitDialog(){
		U3dCallAndroid.OpenExitDialog();
	}

	//=============== PUBLIC ===============
	public void ShowMenu(){
		

		GameR.gameState = GameState.MENU;
		
		menuFps1.SetActive (true);

		
	}
}
