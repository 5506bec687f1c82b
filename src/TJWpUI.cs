/*
 * Shows a panel that offers one weapon, with its name, icon and coin price, and switches the game
 * to the WPTJ state. Its buttons either close the panel or buy the weapon with coins, equip it and
 * return to the play UI.
 */
using UnityEngine;
 
public class TJWpUI : MonoBehaviour {
	public GameObject tJWpUI;
	public UILabel gunName;
	public UISprite gunSprite;
	public UILabel price;
	private int curTjWeapon;
	private float wpScaleX;
	private float wpScaleY;
	private GameState preState;
	public static TJWpUI tJWpUIScript;
	// Use this for initialization
	void Start () {
		tJWpUIScript=this;
		tJWpUI.SetActive(false);
		wpScaleX=gunSprite.localSize.x/gunSprite.atlas.GetSprite("ak47_gold").width;
		wpScaleY=gunSprite.localSize.y/gunSprite.atlas.GetSprite("ak47_gold").height;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Reads the pressed button from BtnClick.btnname. Unlock only handles weapons with no pay item
	/// name, and it equips the weapon and closes only when Shop.Buy returns a positive value.
	/// </summary>
	public void TJWpBtnResponse(){
		string btn=BtnClick.btnname;
		if("OK".Equals(btn)){			
			CloseRecommandUI();
		}else if("Unlock".Equals(btn)){
			string payItemName=GameR.weaponManager.getPayItemName((GUNS)curTjWeapon);
			
			if(payItemName==null){
				WeaponR mWeapon=GameR.weaponManager.GetWeapon(curTjWeapon);
				if( Shop.Buy(1,mWeapon.price)>0){
					mWeapon.setActive(true,false);
					GameR.weaponManager.SwitchWeapon(curTjWeapon);
					CloseRecommandUI();
				}
			}
			
		}
	}
	
	/// <summary>
	/// twp is a weapon index, cast to GUNS for the pay item lookups. The current game state is kept
	/// in preState before the switch.
	/// </summary>
	public	void ShowRecommandWp(int twp){
		tJWpUI.SetActive(true);
		preState=GameR.gameState;
		GameR.SetGameState(GameState.WPTJ);
		curTjWeapon=twp;
		
		WeaponR mWeapon=GameR.weaponManager.GetWeapon(curTjWeapon);
		gunName.text=mWeapon.name;
		gunSprite.spriteName=mWeapon.spriteName;
		gunName.transform.parent.gameObject.SetActive(true);
		string payItemName=GameR.weaponManager.getPayItemName((GUNS)curTjWeapon);
				
				
		// The icon size is the atlas sprite's own size multiplied by wpScaleX and wpScaleY.
		gunSprite.width=(int)(wpScaleX*gunSprite.atlas.GetSprite(gunSprite.spriteName).width);
		gunSprite.height=(int)(wpScaleY*gunSprite.atlas.GetSprite(gunSprite.spriteName).height);
		
		if(GameR.weaponManager.getPayItemName((GUNS)curTjWeapon)==null)
		{
			price.text=mWeapon.price+ GameStringR.coins;
		}
		
	}
	
	/// <summary>
	/// Equips the offered weapon and closes the panel without charging coins.
	/// </summary>
	public void UnlockWeaponCallback2()
	{
		GameR.weaponManager.SwitchWeapon(curTjWeapon);
		CloseRecommandUI();

	}
	
	private void CloseRecommandUI(){
		tJWpUI.SetActive(false);
		PlayUI.playUIScript.ShowPlay(true);
	}
}
