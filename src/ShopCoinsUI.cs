/*
 * Coin shop pop-up. Showing it switches the game to SHOPCOINS; Close restores the earlier state,
 * hides the panel and shows the new-player gift screen. ShopCoinsRet refreshes the coins shown in
 * scene 0 or on the play screen.
 */
using UnityEngine;

public class ShopCoinsUI : MonoBehaviour
{
	public static ShopCoinsUI shopCoinsUIScript;	
	public GameObject shopCoinsUI;
	public GameState preState;
	
	// Use this for initialization
	void Start ()
	{
		shopCoinsUIScript = this;
		shopCoinsUI.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
	{		
	
	}
	
	public void ShowShopCoins(){
		shopCoinsUI.SetActive(true);
		// Read before the switch, otherwise Close would restore SHOPCOINS.
		preState = GameR.gameState;
		GameR.SetGameState(GameState.SHOPCOINS);
	}
	
	public void ShopCoinsBtnResponse(){
		string btnName = BtnClick.btnname;
		
		if(btnName.Equals("buy")){
			int item = int.Parse(UIButton.current.transform.parent.name.Replace("item",string.Empty));
		}else if(btnName.Equals("Close")){
			GameR.SetGameState(preState);
			shopCoinsUI.SetActive(false);
			NewPGiftUI.newpGiftUIScript.ShowNewPGiftUI(true);
		}
	}
	
	public void ShopCoinsRet(){
		if (Application.loadedLevel==0){
			CommonUI.commonUIScript.UpdateCommon();
		}else{
			PlayUI.playUIScript.updatePlayData();
		}
	}
}
