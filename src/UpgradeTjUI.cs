/*
 * Runs a panel that combines a level-upgrade bar with a recommended-weapon offer. ShowUpgradeTj
 * saves the current game state, switches to UPGRADETJ and fills both sections. While the upgrade
 * button is held, Update calls UpgradeBtnOnPress every frame. Each call spends a fiftieth of the
 * next level's coin cost to move the slider by 0.06 and levels up when the slider reaches 1.
 * CloseUT either starts loading the current map scene or restores the saved state and hides the
 * panel. Start registers the instance in a static field for other scripts.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UpgradeTjUI : MonoBehaviour {
	public  GameObject upgradeTjUI;

	public GameObject tjObj;
	public GameObject upgradeObj;
	
	public TweenScale ts;
	public UILabel tjUpgradeTo;
	
	public UILabel leftDefenseV;
	public UILabel rightDefenseV;
	
	public UISlider defenseSlider;
	
	public UILabel needCoins;
	public UILabel nd;
	
	/// <summary>
	/// With an interval of 0.01 s, any frame longer than that passes the throttle, so a held button
	/// steps once per frame at common frame rates.
	/// </summary>
	private float preTime = 0;
	private float intervalTime = 0.01f;

	/// <summary>
	/// Game state captured when the panel opens. CloseUT uses it to decide between loading a scene
	/// and returning to that state.
	/// </summary>
	private	GameState preState;
	
	public ParticleSystem[] upgradePS;
	
	public static UpgradeTjUI upgradeTjUIScript;
	
	public  UILabel gunName;
	public  UISprite gunSprite;
	public  UILabel price;
	
	/// <summary>
	/// Weapon index last returned by WeaponRecommend, which UnlockWeaponCallback reuses; -1 means
	/// there is no recommendation.
	/// </summary>
	private int curTjWeapon;
	
	private float wpScaleX;
	private float wpScaleY;

	
	public static string LScene = "map";
	
	void Start () {
	upgradeTjUIScript = this;
	upgradeTjUI.SetActive(false);
	
	// Ratio of the widget size to the ak47_gold sprite's pixel size. For example, a 200-wide
	// widget over a 400-pixel sprite gives 0.5, so every weapon sprite is later drawn at that same
	// scale.
	wpScaleX = gunSprite.localSize.x / gunSprite.atlas.GetSprite("ak47_gold").width;
	wpScaleY = gunSprite.localSize.y/ gunSprite.atlas.GetSprite("ak47_gold").height;	
	}
	
	
	void Update() {
		// The state check means this panel only reacts to the shared flag while it owns the
		// screen; UpgradeUI polls the same flag under UPGRADEDEFENSE.
		if(UpgradeBtnClick.bUpgradeBtnPressed&&GameR.gameState==GameState.UPGRADETJ)
		{
		UpgradeBtnOnPress();
		}		
	}
	

	
	public void UpgradeDefenseTjBtnResponse(){

		// The button that fired is read from BtnClick's static name. OK stores the slider value as
		// partial progress and closes the panel; Unlock currently does nothing here.
		string btnName = BtnClick.btnname;
        if("OK".Equals(btnName)){
		PlayerRManager.player.setLevelUpgrade(defenseSlider.value);
	
		CloseUT();
		}
		else if("Unlock".Equals(btnName)){
		
		}
		
	}
	
	public void UpgradeBtnOnPress(){
		if((Time.time - preTime) <= intervalTime){return;}
		int ncs = NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level+1);
		Debug.Log("Upgrade Need Total Coins:"+ncs);
		// Integer division sets the cost of one step. For example, ncs 1000 costs 20 coins per
		// step, and any ncs below 50 costs 0.
		int huafei = ncs/50;
		
		
		int coinsLeft = PlayerRManager.player.coins-huafei;
		
		// A step is refused when the coins left would be zero or negative, so the balance can
		// never be spent down to exactly 0. For example, 20 coins against a cost of 20 is
		// rejected.
		if(coinsLeft<=0){
		ShowMessage.msg.showMsg(GameR.Instance.GetCharStr("noCoins"));
		return;
		}
		
		PlayerRManager.player.setCoins(coinsLeft);

		// Each paid step adds 0.06, so the bar needs 17 steps to fill (17 × 0.06 = 1.02).
		defenseSlider.value+=0.06f;

		// On completion the level rises and the saved progress resets. ShowUpgrade2 then refreshes
		// the labels for the new level and reloads the zero progress, and the slider is zeroed
		// again afterwards.
		if(defenseSlider.value>=1){
		ShowMessage.msg.showMsg(string.Format(GameR.Instance.GetCharStr("upgradeSuccess"),PlayerRManager.player.level+1));
		PlayerRManager.player.setLevel(PlayerRManager.player.level+1);
		PlayerRManager.player.setLevelUpgrade(0);
		ncs = NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level+1);
		
		ShowUpgrade2();
		GameR.gameSoundRes.PlayUpgrade();
		defenseSlider.value = 0f;
		}
		
		// Both labels show ncs scaled by the unfilled fraction and truncated; for example, ncs
		// 1000 at slider value 0.3 shows 700.
		nd.text = string.Format(GameR.Instance.GetCharStr("upgradeLevelNeedCoins"),PlayerRManager.player.level+1,
		                        (int)(ncs*(1-defenseSlider.value)));
		
		needCoins.text = "" + (int)(ncs*(1-defenseSlider.value));
		 
		
		Debug.Log("ncs:"+ncs);
		Debug.Log("defenseSlider:"+(1-defenseSlider.value));
		// The throttle timestamp is only set after a paid step, so a refused step does not delay
		// the next attempt.
		preTime = Time.time;
		
		CommonUI.commonUIScript.UpdateCommon();
		GameR.gameSoundRes.PlayUpgrading();
	}
	
	public void ShowUpgradeTj(bool bShow){
		if(bShow){
		// Restarting the scale tween from its beginning makes every opening animate.
		ts.ResetToBeginning();
		ts.Play();
		// The previous state must be saved before the switch so that CloseUT can return to it.
		preState = GameR.gameState;
		upgradeTjUI.SetActive(true);
		GameR.SetGameState(GameState.UPGRADETJ);
			
		// Both sections are filled before deciding anything. bUpgrade is false once the player's level
		// has reached zombieModeLevel, and bRecommend is false when there is no recommendation.
		bool bUpgrade = ShowUpgrade2();
		bool bRecommend = ShowRecommandWp();
		
		// Outside zombie mode only the weapon offer counts, and the upgrade part is always hidden.
		// In zombie mode the panel closes only when both parts are unavailable. Because closing
		// can start a scene load, an empty panel opened from the map or level select goes straight
		// on to loading.
		if(GameR.modeManager.curMode!=GameMode.ZombieMode){
			if(!bRecommend){
				CloseUT();
			}
			
			upgradeObj.SetActive(false);
		}else{
			if(!bUpgrade&&!bRecommend){
				CloseUT();
			}
			upgradeObj.SetActive(bUpgrade);
		}
		}
		
		else{
		upgradeTjUI.SetActive(false);
		}
		
	}
	
	/// <summary>
	/// Fills the level labels, slider and cost text even when returning false, which happens when
	/// the level is at or above zombieModeLevel.
	/// </summary>
	private bool ShowUpgrade2(){
		bool b = true;
		if(PlayerRManager.player.level>=GameR.modeManager.zombieModeLevel){
			b = false;
		}
		
		leftDefenseV.text = ""+PlayerRManager.player.level;
		rightDefenseV.text = ""+(PlayerRManager.player.level+1);
		int ncs = NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level+1);
		// The slider resumes from the saved partial progress, so the cost shown is the unfilled
		// share of the next level's price.
		defenseSlider.value=PlayerRManager.player.levelUpgrade;
		
		needCoins.text = ""+(int)(ncs*(1-defenseSlider.value));
		
		nd.text = string.Format(GameR.Instance.GetCharStr("upgradeLevelNeedCoins"),PlayerRManager.player.level+1,
		                        (int)(ncs*(1-defenseSlider.value)));
		
		tjUpgradeTo.text = GameStringR.tjUpgradeTo+GameR.modeManager.zombieModeLevel;
		
		return b;
	}
	
	
	/// <summary>
	/// Returns false and hides the offer when WeaponRecommend reports -1. Otherwise it fills the
	/// name, sprite and size from the weapon data.
	/// </summary>
	private bool ShowRecommandWp(){
		bool b = true;
		curTjWeapon =  WeaponRecommend.getRecommendWeaponIndex();
		if(curTjWeapon==-1){
		tjObj.SetActive(false);
		
		b = false;
		}
		else{
		WeaponR wpr = GameR.weaponManager.GetWeapon(curTjWeapon);
		
		gunName.text = wpr.name;
		gunSprite.spriteName = wpr.spriteName;
		gunName.transform.parent.gameObject.SetActive(true);
		string payItemName = GameR.weaponManager.getPayItemName((GUNS)curTjWeapon);
		
		// For example, wpScaleX 0.5 with a 300-pixel sprite gives a width of 150, which keeps all
		// weapon sprites at the reference scale.
		gunSprite.width = (int)(wpScaleX *gunSprite.atlas.GetSprite(gunSprite.spriteName).width);
		gunSprite.height = (int)(wpScaleY * gunSprite.atlas.GetSprite(gunSprite.spriteName).height);
		
		// Price text is only set for weapons that have no pay item name; otherwise the label keeps
		// its previous text.
		if(GameR.weaponManager.getPayItemName((GUNS)curTjWeapon)==null){
		price.text = wpr.price+GameStringR.coins;
		}
		}
		
	
		return b;
	}

	/// <summary>
	/// Coming from level select in zombie mode, or from the map in any mode, loads the map scene
	/// behind the progress UI; the panel stays open and the state stays UPGRADETJ. Any other origin
	/// restores the saved state and hides the panel.
	/// </summary>
	public void CloseUT(){

		
		if(GameR.modeManager.getCurMode()==GameMode.ZombieMode&&preState==GameState.LEVELSELECT){

		StartCoroutine(loadScene());


		ProgressUI.progressUIScript.ShowProgressUI();
		
		}else if(preState == GameState.MAP){

			StartCoroutine(loadScene());


			ProgressUI.progressUIScript.ShowProgressUI();

		}else{
		GameR.SetGameState(preState);
		upgradeTjUI.SetActive(false);
		}
		
	}

	IEnumerator loadScene()
	{

		// The scene name is "map" followed by the current map index; for example, index 3 gives
		// map3.
		LScene = "map"+GameR.mapManager.curMapIndex;
		Debug.Log(LScene);
		GameR.async = Application.LoadLevelAsync(LScene);
		
		// With activation disabled the scene does not switch until other code allows it through
		// GameR.async, so this coroutine waits on an unfinished operation until then.
		GameR.async.allowSceneActivation = false;
		yield return GameR.async;
		
	}
	
	
	/// <summary>
	/// After an unlock, equips the recommended weapon and shows its name in place of $. It then
	/// asks for a new recommendation and closes the panel if there is none.
	/// </summary>
	public void UnlockWeaponCallback(){

		
		GameR.weaponManager.EquipeGun(curTjWeapon);
		WeaponR wr = GameR.weaponManager.GetWeapon(curTjWeapon);
		ShowMessage.msg.showMsg(GameStringR.unlockSuccessGunAndEquiped.Replace("$",wr.name));
		
		if(!ShowRecommandWp()){
			CloseUT();
		}
	}
	
}
