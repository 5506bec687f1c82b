/*
 * Runs the defense level-upgrade panel on its own, without a weapon offer. ShowUpgrade saves the
 * current game state, switches to UPGRADEDEFENSE and fills the labels from stored progress. While
 * the shared button flag is held, Update runs UpgradeBtnOnPress every frame, using the same coin
 * cost, 0.06 step and level-up at 1 as UpgradeTjUI. QUpgradeDefenseBtnResponse saves progress and
 * returns to the earlier state.
 */
using UnityEngine;

public class UpgradeUI : MonoBehaviour {
	public  GameObject upgradeUI;
	
	public  UILabel leftDefenseV;
	public  UILabel rightDefenseV;

	public  UISlider defenseSlider;
	
	public  UILabel needCoins;
	public  UILabel nd;
	
	private float preTime = 0;
	/// <summary>
	/// At 0.01 s, a held button steps once per frame whenever frames take longer than that.
	/// </summary>
	private float intervalTime = 0.01f;
	
	private	GameState preState;
	public  UILabel tjUpgradeTo;
	
	public ParticleSystem[] upgradePS;

	public  TweenScale ts;
	
	public static UpgradeUI upgradeUIScript;
	
	public static string	f="Jk";
	
	void Start () {
	upgradeUIScript = this;
	upgradeUI.SetActive(false);
	}
	
	
	void Update() {
		// Only acts under UPGRADEDEFENSE, so this panel and UpgradeTjUI never both react to the
		// shared flag.
		if(UpgradeBtnClick.bUpgradeBtnPressed&&GameR.gameState==GameState.UPGRADEDEFENSE)
		{
		UpgradeBtnOnPress();
		}	
	}

	
	public void QUpgradeDefenseBtnResponse(){
		string btnName = BtnClick.btnname;
        if("OK".Equals(btnName)){
		// OK restores the saved state first and then stores the slider value as partial progress.
		// Other button names are ignored.
		GameR.SetGameState(preState);
		
		PlayerRManager.player.setLevelUpgrade(defenseSlider.value);
		
		AESWComm.aeswComm.ShowCommBtn("3Nature");
		upgradeUI.SetActive(false);
		
		}
		
	}
	
	public void UpgradeBtnOnPress(){
		
		if((Time.time - preTime) <= intervalTime){return;}

		int ncs = NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level+1);
		Debug.Log("Upgrade Need Total Coins:"+ncs);
		// Each step costs ncs/50 using integer division; for example, ncs 1000 costs 20 coins.
		int huafei = ncs/50;


		int c = PlayerRManager.player.coins-huafei;
		
		// Refused when the balance would reach zero or below, so 20 coins cannot pay a step that
		// costs 20.
		if(c<=0){
		ShowMessage.msg.showMsg(GameR.Instance.GetCharStr("noCoins"));
		return;
		}
		
		PlayerRManager.player.setCoins(c);
		
		// Seventeen steps of 0.06 are needed to reach 1.
		defenseSlider.value+=0.06f;

		
		// Levels up, clears the saved progress and refreshes the labels, then zeroes the slider
		// for the next level.
		if(defenseSlider.value>=1){

		ShowMessage.msg.showMsg(string.Format(GameR.Instance.GetCharStr("upgradeSuccess"),PlayerRManager.player.level+1));
		PlayerRManager.player.setLevel(PlayerRManager.player.level+1);
		PlayerRManager.player.setLevelUpgrade(0);
		ncs = NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level+1);
		
		ShowUpgrade2();
			GameR.gameSoundRes.PlayUpgrade();
			defenseSlider.value = 0f;
		}
		
		nd.text = string.Format(GameR.Instance.GetCharStr("upgradeLevelNeedCoins"),PlayerRManager.player.level+1,
		                        (int)(ncs*(1-defenseSlider.value)));
		
		// For example, ncs 1000 at slider value 0.4 shows 600.
		needCoins.text = "" + (int)(ncs*(1-defenseSlider.value));
		
		
		Debug.Log("ncs:"+ncs);
		Debug.Log("defenseSlider:"+(1-defenseSlider.value));
		// Set only after a paid step, so a refused press does not push back the next one.
		preTime = Time.time;
		
		CommonUI.commonUIScript.UpdateCommon();
		GameR.gameSoundRes.PlayUpgrading();
	}
	
	public void ShowUpgrade(bool bShow){
		if(bShow){
			ts.ResetToBeginning();
			ts.Play();		
			// Saved before switching state so the OK button can return to it.
			preState = GameR.gameState;
			upgradeUI.SetActive(true);
			GameR.SetGameState(GameState.UPGRADEDEFENSE);
			
			ShowUpgrade2();
		}
		else{
			upgradeUI.SetActive(false);
		}
		
	}

	private void ShowUpgrade2(){
		leftDefenseV.text = ""+PlayerRManager.player.level;
		rightDefenseV.text = ""+(PlayerRManager.player.level+1);
		int ncs = NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level+1);
		// Resumes from saved partial progress, so the cost shown is the unfilled share of the next
		// level's price.
		defenseSlider.value=PlayerRManager.player.levelUpgrade;
		
		needCoins.text = ""+(int)(ncs*(1-defenseSlider.value));
		
		nd.text = string.Format(GameR.Instance.GetCharStr("upgradeLevelNeedCoins"),PlayerRManager.player.level+1,
		                        (int)(ncs*(1-defenseSlider.value)));
		
		tjUpgradeTo.text = GameStringR.tjUpgradeTo+GameR.modeManager.zombieModeLevel;
	}
	
	public void ClickOut(){
		Debug.Log("ClickOut");
	}
}
