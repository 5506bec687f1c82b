/*
 * Shows a gift-pack popup by switching the game state to GIFT, and grants weapons, coins and items
 * when the pack is claimed. The pack counts as owned once the player's bGift3 flag is set or any
 * of the four gift guns is active; after that the popup no longer opens and Update hides the
 * liBaoObj entry points once. The state held before opening is kept in preState and restored on
 * close or claim.
 */
using System;
using UnityEngine;

public class GiftUI : MonoBehaviour
{
	public GameObject giftUI;

	public TweenScale giftScale;

	private GameState preState;

	public static GiftUI giftUIScript;

	public GameObject[] liBaoObj;

	private GUNS gift3_gun1 = GUNS.AK47;

	private GUNS gift3_gun2 = GUNS.AWP;

	private GUNS gift3_gun3 = GUNS.AWP;

	private GUNS gift3_gun4 = GUNS.AWP;

	private bool bShowLiBao = true;

	private void Start()
	{
		// The popup starts hidden and opens on its own unless the game is in MODE state.
		giftUIScript = this;
		giftUI.SetActive(false);
		if (GameR.gameState != GameState.MODE)
		{
			giftUIScript.ShowGiftUI();
		}
	}

	private void Update()
	{
		if (!bShowLiBao)
		{
			return;
		}
		// Leaves the entry points visible until the pack is owned.
		if (!PlayerRManager.player.bGift3 && !GameR.weaponManager.GetWeapon((int)gift3_gun1).active && !GameR.weaponManager.GetWeapon((int)gift3_gun2).active && !GameR.weaponManager.GetWeapon((int)gift3_gun3).active && !GameR.weaponManager.GetWeapon((int)gift3_gun4).active)
		{
			return;
		}
		for (int i = 0; i < liBaoObj.Length; i++)
		{
			liBaoObj[i].SetActive(false);
		}
		// Cleared so the hiding runs only once.
		bShowLiBao = false;
	}

	public void ShowGiftUI()
	{
		if (!PlayerRManager.player.bGift3 && !GameR.weaponManager.GetWeapon((int)gift3_gun1).active && !GameR.weaponManager.GetWeapon((int)gift3_gun2).active && !GameR.weaponManager.GetWeapon((int)gift3_gun3).active && !GameR.weaponManager.GetWeapon((int)gift3_gun4).active)
		{
			preState = GameR.gameState;
			GameR.SetGameState(GameState.GIFT);
			giftUI.SetActive(true);
			// Reset before playing so each opening replays the scale-in from the start.
			giftScale.ResetToBeginning();
			giftScale.PlayForward();
		}
	}

	public void GiftBtnResponse()
	{
		string btnName = BtnClick.btnname;
		if ("Close".Equals(btnName))
		{
			giftUI.SetActive(false);
			GameR.SetGameState(preState);
		}
		else if ("Get".Equals(btnName))
		{
			PaymentTool.PurchaseProduct(7, "pos2", getGiftRet3);
		}
	}

	public void getGiftRet3()
	{
		PlayerRManager.player.setGift3(true);
		GameR.weaponManager.GetWeapon((int)gift3_gun1).setActive(true, false);
		GameR.weaponManager.GetWeapon((int)gift3_gun2).setActive(true, false);
		GameR.weaponManager.GetWeapon((int)gift3_gun3).setActive(true, false);
		GameR.weaponManager.GetWeapon((int)gift3_gun4).setActive(true, false);
		GameR.weaponManager.EquipeGun((int)gift3_gun2);
		GameR.weaponManager.EquipeGun((int)gift3_gun3);
		GameR.weaponManager.EquipeGun((int)gift3_gun1);
		GameR.weaponManager.EquipeGun((int)gift3_gun4);
		// Grants add to what the player has: 500 coins become 20500, and each prop count grows by
		// its amount; index 2 selects which grenade and glove get the bonus.
		PlayerRManager.player.setCoins(PlayerRManager.player.coins + 20000);
		PropR prop = GameR.propManager.getGrenade(2);
		prop.setCount(prop.count + 10, false);
		GameR.propManager.setCurSelectedGrenade(2);
		prop = GameR.propManager.getGlove(2);
		prop.setCount(prop.count + 5, false);
		GameR.propManager.setCurSelectedGlove(2);
		prop = GameR.propManager.getMedical();
		prop.setCount(prop.count + 10, false);
		prop = GameR.propManager.getDecoy();
		prop.setCount(prop.count + 10, false);
		ShowMessage.msg.showMsg(GameStringR.getGift3Success);
		giftUI.SetActive(false);
		GameR.SetGameState(preState);
		CommonUI.commonUIScript.UpdateCommon();
	}
}
