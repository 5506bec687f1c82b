/*
 * The tab container of the attribute, equipment, shop and weapon panels. A tab button's name
 * (0Weapon, 1Equip, 2Shop, 3Nature) shows its panel, hides the other three and sets the game state.
 */
using UnityEngine;

public class AESWComm : MonoBehaviour {

	public static AESWComm aeswComm;
	public GameObject aeswObj;

	void Awake () {
		aeswComm = this;
		aeswObj.SetActive(false);
	}

	public void CommBtnResponse () {
		ShowCommBtn(BtnClick.btnname);
	}

	public void ShowAESWComm (bool bShow) {
		if (bShow) {
			aeswObj.SetActive(true);
			ShowCommBtn("0Weapon");
		} else {
			aeswObj.SetActive(false);
			AttributeUI.attributeUIScript.ShowAttribute(false);
			EquipUI.equipUIScript.ShowEquip(false);
			ShopUI.shopUIScript.ShowShop(false);
			WeaponUI.weaponUIScript.ShowWeapon(false);
		}
	}

	// Opens the weapon tab on one category, as the equipment screen's gun slots do.
	public void ShowWeapon (QWPType qwpType) {
		AttributeUI.attributeUIScript.ShowAttribute(false);
		EquipUI.equipUIScript.ShowEquip(false);
		ShopUI.shopUIScript.ShowShop(false);
		WeaponUI.weaponUIScript.ShowWeapon(qwpType);
		GameR.SetGameState(GameState.WEAPON);
	}

	public void ShowCommBtn (string btnName) {
		if (btnName.Equals("0Weapon")) {
			AttributeUI.attributeUIScript.ShowAttribute(false);
			EquipUI.equipUIScript.ShowEquip(false);
			ShopUI.shopUIScript.ShowShop(false);
			WeaponUI.weaponUIScript.ShowWeapon(true);
			GameR.SetGameState(GameState.WEAPON);
		} else if (btnName.Equals("1Equip")) {
			AttributeUI.attributeUIScript.ShowAttribute(false);
			ShopUI.shopUIScript.ShowShop(false);
			WeaponUI.weaponUIScript.ShowWeapon(false);
			EquipUI.equipUIScript.ShowEquip(true);
			GameR.SetGameState(GameState.EQUIP);
		} else if (btnName.Equals("2Shop")) {
			AttributeUI.attributeUIScript.ShowAttribute(false);
			EquipUI.equipUIScript.ShowEquip(false);
			WeaponUI.weaponUIScript.ShowWeapon(false);
			ShopUI.shopUIScript.ShowShop(true);
			GameR.SetGameState(GameState.SHOP2);
		} else if (btnName.Equals("3Nature")) {
			EquipUI.equipUIScript.ShowEquip(false);
			ShopUI.shopUIScript.ShowShop(false);
			WeaponUI.weaponUIScript.ShowWeapon(false);
			AttributeUI.attributeUIScript.ShowAttribute(true);
			GameR.SetGameState(GameState.Attribute);
		}
	}
}
