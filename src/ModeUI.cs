/*
 * Shows the mode-select panel and highlights the chosen mode. Pressing Begin hands over to the
 * AESW panel, and on the first such press it also opens the gift screen.
 */
using UnityEngine;

public class ModeUI : MonoBehaviour {
	
	public static ModeUI modeUIScript;
	public GameObject modeUI;
	public GameObject[] selecteds;
	public static bool bGift =	true;


	void Awake(){
		modeUIScript = this;	
		modeUI.SetActive(false);


		// Reopens the panel when the scene loads while the game is still in MODE state.
		if(GameR.gameState == GameState.MODE){

			ShowMode(true);
		}
	}
	
	// Update is called once per frame
	void Update () {	


	}


	//=============== PUBLIC ===============
	public void ShowMode(bool bShow){

		if(bShow){

			modeUI.SetActive(true);

			GameR.SetGameState(GameState.MODE);
			ShowSelecteds();
		}
		else{

			modeUI.SetActive(false);
		}

	}

	public void ShowSelecteds(){
	
		for(int	i=0; i<selecteds.Length; i++){
			
			selecteds[i].SetActive(false);
		}
		
		// The array is indexed by the enum's value, so selecteds must follow GameMode's order: a
		// mode with value 2 lights only selecteds[2].
		selecteds[((int)GameR.modeManager.curMode)].SetActive(true);
	}

	public void ModeBtnResponse(){
		Debug.Log("competivebtn");
		string btnName = BtnClick.btnname;
		if(btnName.Equals("competivebtn")){

			GameR.modeManager.setCurMode(GameMode.CompetitiveMode);

			GCountAndAiUI.gCountAndAiUI.ShowQAiCountSetting(true);
			Debug.Log("competivebtn");
			ShowSelecteds();


		}else if(btnName.Equals("elitebtn")){

			GameR.modeManager.setCurMode(GameMode.EliteMode);

			ShowSelecteds();

		}else if(btnName.Equals("zombiebtn")){

			GameR.modeManager.setCurMode(GameMode.ZombieMode);


			ShowSelecteds();

		}
		else if(btnName.Equals("BeginButtom")){
			

			modeUIScript.ShowMode(false);
			
			AESWComm.aeswComm.ShowAESWComm(true);
			
			CommonUI.commonUIScript.UpdateCommon();

			// bGift is static, so the gift screen opens only on the first Begin until the app
			// restarts.
			if(bGift){
				GiftUI.giftUIScript.ShowGiftUI();
				bGift	=	false;
			}



		}
	}
}
