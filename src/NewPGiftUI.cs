/*
 * Shows a gift offer panel and grants the gift when a purchase succeeds. Showing it switches the
 * game to NEWPGIFT state and remembers the state before. The Get button starts a purchase with
 * getNewPGiftRet as its callback. That callback grants the items, marks the gift owned, hides the
 * panel and refreshes the menu or match UI. Update hides libaoObj once the gift is owned.
 */
using System;
using UnityEngine;

public class NewPGiftUI : MonoBehaviour{
	public GameObject newpGiftUI;
	public TweenScale newpGiftScale;
	
	private GameState preState;
	
	public static NewPGiftUI newpGiftUIScript;
	
	public GameObject libaoObj;
	
	private bool bShowLiBao = true;
	
	// Use this for initialization
	void Start () {
		newpGiftUI.SetActive(false);
		newpGiftUIScript = this;
	}
	
	// Update is called once per frame
	void Update () {
		// Once libaoObj is hidden the check stops, since bShowLiBao is never set back to true.
		if(bShowLiBao)
		{
			if(PlayerRManager.player.bGift1)
			{
			    bShowLiBao = false;
				libaoObj.SetActive(false);
			}
		}
	}
	
	public void ShowNewPGiftUI(bool bShow){
		if(bShow)
		{
			 // If the gift is already owned, a show request does nothing, and preState is saved
			 // only on this path.
			 if(!PlayerRManager.player.bGift1)
			 {
				preState = GameR.gameState;
				GameR.SetGameState(GameState.NEWPGIFT);
				newpGiftUI.SetActive(true);
				newpGiftScale.ResetToBeginning();
				newpGiftScale.PlayForward();
			 }
		}else{
			GameR.SetGameState(preState);
			newpGiftUI.SetActive(false);
			// In a match the time's count stopped with the play state.
			if (Application.loadedLevel != 0)
				PlayUI.playUIScript.StartShowTime ();
		}
	}
	
	
	public void NewPGiftBtnResponse()
	{
     	string btnname = BtnClick.btnname;
		if("Close".Equals(btnname))
		{
			ShowNewPGiftUI(false);                      
		}
		else if("Get".Equals(btnname))
		{
			PaymentTool.PurchaseProduct(7, "pos2", getNewPGiftRet);
		}
	}
		
	public void getNewPGiftRet(){
		
		libaoObj.SetActive(false);
		
		PlayerRManager.player.setGift1(true);
		
		
		//武器
		GameR.weaponManager.GetWeapon((int)GUNS.G18).setActive(true, false);
        GameR.weaponManager.EquipeGun((int)GUNS.G18);
		PlayerRManager.player.setCurSelectedGun((int)GUNS.G18);
		
		//金币
		PlayerRManager.player.setCoins(PlayerRManager.player.coins+5000);
		//手雷
		PropR grenade = GameR.propManager.getGrenade((int)Grenade.EXPLOSIVE);
		grenade.setCount(grenade.count + 10, false);
		GameR.propManager.setCurSelectedGrenade((int)Grenade.EXPLOSIVE);
		//手套
		PropR glove = GameR.propManager.getGlove((int)Glove.AGGRESSOR);
		glove.setCount(glove.count + 5, false);
		GameR.propManager.setCurSelectedGlove((int)Glove.AGGRESSOR);
		//医疗物品
		PropR medicalPack = GameR.propManager.getMedical();
		medicalPack.setCount(medicalPack.count + 10, false);
		//拟饰
		PropR decoy = GameR.propManager.getDecoy();
		decoy.setCount(decoy.count + 10, false);
			
		ShowMessage.msg.showMsg(GameStringR.getGift3Success);
		// Hiding the panel already restores preState and, in a match, restarts the timer. The
		// state is then set to preState a second time.
		ShowNewPGiftUI(false);
		GameR.SetGameState(preState);
		if (Application.loadedLevel == 0) {
			CommonUI.commonUIScript.UpdateCommon ();
		} else {
			PlayUI.playUIScript.updatePlayData ();
			GameR.weaponManager.SwitchWeapon ((int)GUNS.G18);
		}
	}
}
