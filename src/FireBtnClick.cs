/*
 * Sets a static fire flag that stays true while the fire button is held. When the held weapon has
 * no loaded or spare rounds, pressing also opens the ammo-refill panel and pauses the game.
 */
using UnityEngine;

public class FireBtnClick : MonoBehaviour {
	
	public static bool bPressedFireBtn;
	
	public void OnPress(bool isPressed) 
	{
		if (isPressed) 
		{
			// Gun index 8 skips the ammo check. Other guns map one slot ahead in weaponOrder, so
			// gun 2 reads weaponOrder[3].
			if (GameR.weaponManager.getCurSelectedGun() != 8) 
			{
				PlayerWeapons callAndFire = Camera.main.transform.gameObject.GetComponent<CameraKick>().weaponObj.GetComponent<PlayerWeapons>();
				WeaponBehavior weapAnswer = callAndFire.weaponOrder[GameR.weaponManager.getCurSelectedGun() + 1].GetComponent<WeaponBehavior>();
				if (weapAnswer.ammo <= 0 && weapAnswer.bulletsLeft <= 0) {
					PlayUI.playUIScript.AddBulletClipObj.SetActive(true);
					GameR.SetGameState(GameState.PAUSE);
				}
			}
			// The flag is set even when the press has just paused the game.
			bPressedFireBtn = true;
		}
		else
		{
			bPressedFireBtn = false;
		}
	}
	
	public void OnClick()
	{
		
		bPressedFireBtn = false;
	}
	
	public void OnRelease()
	{
		bPressedFireBtn = false;
	}
}
