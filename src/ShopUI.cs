/*
 * Handles the bundle shop's buy buttons. The number after "buy" in the clicked button's name picks
 * a bundle, and Shop.Buy charges that bundle's single price. Only on success are grenades, gloves,
 * armor, decoys and medical kits added. Bundles 1 to 3 cost 20000, 15000 and 10000 coins and add
 * the same amounts at grenade, glove and armor index 2, 1 and 0, selecting that index as current.
 * Bundle 4 costs 5000 coins for a smaller index-0 set.
 */
using System;
using UnityEngine;

/// <summary>
/// backup weapon.
/// </summary>
public class ShopUI : MonoBehaviour
{
	public static ShopUI shopUIScript;
	public GameObject shopObj;

	void Awake ()
	{
		shopUIScript = this;
	}
	
	void Update ()
	{
	}
	
	public void ShopBtnResponse ()
	{
		string btnName = BtnClick.btnname;
		
		if (btnName.StartsWith("buy")) {		//Shop Buy button
			// A button named "buy3" parses to 3; a remainder that is not a number throws from
			// int.Parse, and numbers outside 1 to 4 do nothing.
			switch (int.Parse(btnName.Replace("buy",string.Empty))) {
			case 1:
				// With a count of 1, Buy returns 1 when the coins reach the price and 0 otherwise,
				// because its partial branch then finds no whole unit.
				if (Shop.Buy( 1, 20000) > 0) {
					PropR pa = GameR.propManager.getGrenade(2);
					pa.setCount(pa.count + 10, false);
					GameR.propManager.setCurSelectedGrenade(2);
					pa = GameR.propManager.getGlove(2);
					pa.setCount(pa.count + 5, false);
					GameR.propManager.setCurSelectedGlove(2);
					pa = GameR.propManager.getArmor(2);
					pa.setCount(pa.count + 5, false);
					GameR.propManager.setCurSelectedArmor(2);	
					pa = GameR.propManager.getDecoy();
					pa.setCount(pa.count + 5, false);
					pa=GameR.propManager.getMedical();
					pa.setCount(pa.count + 10,false);										
				}
				break;
			case 2:
				if (Shop.Buy( 1, 15000) > 0) {
					PropR pb = GameR.propManager.getGrenade(1);
					pb.setCount(pb.count + 10, false);
					GameR.propManager.setCurSelectedGrenade(1);
					pb = GameR.propManager.getGlove(1);
					pb.setCount(pb.count + 5, false);
					GameR.propManager.setCurSelectedGlove(1);
					pb = GameR.propManager.getArmor(1);
					pb.setCount(pb.count + 5, false);
					GameR.propManager.setCurSelectedArmor(1);						
					pb = GameR.propManager.getDecoy();
					pb.setCount(pb.count + 5, false);
					pb = GameR.propManager.getMedical();
					pb.setCount(pb.count + 10, false);					
				}
				break;
			case 3:
				if (Shop.Buy( 1, 10000) > 0) {
					PropR pc = GameR.propManager.getGrenade(0);
					pc.setCount(pc.count + 10, false);
					GameR.propManager.setCurSelectedGrenade(0);
					pc = GameR.propManager.getGlove(0);
					pc.setCount(pc.count + 5, false);
					GameR.propManager.setCurSelectedGlove(0);
					pc = GameR.propManager.getArmor(0);
					pc.setCount(pc.count + 5, false);
					GameR.propManager.setCurSelectedArmor(0);
					pc = GameR.propManager.getDecoy();
					pc.setCount(pc.count + 5, false);
					pc = GameR.propManager.getMedical();
					pc.setCount(pc.count + 10, false);
				}
				break;
			case 4:
				if (Shop.Buy( 1, 5000) > 0) {
					PropR pd = GameR.propManager.getGrenade(0);
					pd.setCount(pd.count + 5, false);
					GameR.propManager.setCurSelectedGrenade(0);
					pd = GameR.propManager.getGlove(0);
					pd.setCount(pd.count + 2, false);
					GameR.propManager.setCurSelectedGlove(0);	
					pd = GameR.propManager.getArmor(0);
					pd.setCount(pd.count + 2, false);
					GameR.propManager.setCurSelectedArmor(0);	
					pd = GameR.propManager.getDecoy();
					pd.setCount(pd.count + 2, false);
					pd = GameR.propManager.getMedical();
					pd.setCount(pd.count + 5, false);
				}				
				break;
			}					
		}
	}

	public void ShowShop (bool bShow)
	{
		if (bShow) {
			shopObj.SetActive(true);
		} else {
			shopObj.SetActive(false);
		}
	}

	void OnDestroy ()
	{
		// Clearing the static reference on destroy stops other scripts reaching a destroyed
		// instance through it.
		shopUIScript = null;
		print("Weapon UI Destroy");
	}
}
