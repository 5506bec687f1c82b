/*
 * Loads the weapon list from the Weapons text asset in Resources and builds one WeaponR per child
 * element. Each weapon then reloads its saved state. Weapons are looked up by their position in
 * that list, and the static index arrays group those positions into sniper, knife and main sets.
 * Equipping goes through the main, secondary and current gun slots on PlayerRManager.player:
 * membership in mainGunIndex decides the slot a gun fills, and EquipeCurSelectedGun pulls the
 * current gun back to the main slot when it fills neither.
 */
using System;
using System.Xml;
using System.Globalization;
using UnityEngine;
using PreviewLabs;

public class WeaponManagerR {
	
	private bool bInit;
	/// <summary>
	/// Holds WeaponR objects in data file order; that position is the index used by GetWeapon and
	/// by the static index arrays.
	/// </summary>
	private System.Collections.ArrayList weapons = new System.Collections.ArrayList();

	public static int[] wpFire = {40, 100, 90, 200, 150, 250, 170, 30, 200, 250, 0};
	public static int[] CanRecommend = {0, 0, 1, 1, 0, 1, 0, 0, 1, 1, 0};
	public static int[] Isbag = {0, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1};
	public static int[] Recommend={2,3,5,8,9};
	public static int[] wpAll = {0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19};
    /// <summary>
    /// First active entry in this order wins in EquipSniperWp; isJuji, isSniper and
    /// isJujiCurSelectGun test membership in it.
    /// </summary>
    public static int[] wpSniperIndex = { 1, 3, 4, 5, 6, 7 };
    public static int[] wpHandgunIndex = { 9, 10 };
    public static int[] wpShotgunIndex = { 17, 18 };
    public static int[] wpKnifeIndex = { 55, 45 };
    public static int[] wpRifleIndex = { 0, 1, 6, 7, 8, 13, 14, 15 };
    public static int[] wpHeavyMachineGunIndex = { 2, 3, 4, 5, 16 };
    /// <summary>
    /// Guns in this set go to the main slot in EquipeGun; any other index goes to the secondary
    /// slot.
    /// </summary>
    public static int[] mainGunIndex = { 1, 3, 4, 5, 6, 7 };
    public static int[] subGunIndex = { 0, 2 };
	public WeaponManagerR(){
		// Parsing must come first: it creates the weapons and writes first-run defaults to
		// PlayerPrefs, which initWeapon then reads back into each weapon's fields.
		ParseWeaponsXml();

        for ( int i = 0; i < weapons.Count; i++ ) {
			((WeaponR)weapons[i]).initWeapon();
			Debug.Log(""+((WeaponR)weapons[i]).shootingInterval);
		}
		Debug.Log("Weapon Count:"+weapons.Count);

        InitWpRMB();
	}
	
	public void InitWpRMB(){
	}

	public string getPayItemName(GUNS gun){
		return null;
	}

	/// <summary>
	/// wpIndex is a list position; a value outside 0..Count-1 throws from the ArrayList indexer.
	/// </summary>
	public WeaponR GetWeapon(int wpIndex){
		return ((WeaponR)(weapons[wpIndex]));
	}
	public WeaponR GetCurSelectWeapon()
	{
		return ((WeaponR)(weapons[PlayerRManager.player.curSelectedGun]));
	}
	/// <summary>
	/// Casts the enum value to a list index and saves the weapon as unlocked, overwriting any
	/// stored value.
	/// </summary>
	public void SetGunActive(GUNS gun)
	{
		((WeaponR)weapons[(int)gun]).setActive(true, false);
	}


	public int getCurSelectedGun(){
		return PlayerRManager.player.curSelectedGun;
	}
    public int getCurSelectedMainGun()
    {
        return PlayerRManager.player.curSelectedMainGun;
    }
    public int getCurSelectedSubGun()
    {
        return PlayerRManager.player.curSelectedSubGun;
    }
	public bool isJuji(int gunIndex){
		bool res = false;
		for (int i = 0; i < wpSniperIndex.Length; i++) {
			if(gunIndex == wpSniperIndex[i]){
				res = true;
			}
		}
		return res;

	}
    public bool isKnife(int gunIndex)
    {
        bool res = false;
        for (int i = 0; i < wpKnifeIndex.Length; i++)
        {
            if (gunIndex == wpKnifeIndex[i])
            {
                res = true;
            }
        }
        return res;

    }
	/// <summary>
	/// Same test as isJuji on the current gun, except that index 7 returns false even though it is
	/// in wpSniperIndex.
	/// </summary>
	public bool isJujiCurSelectGun(){
        bool res = false;
        for (int i = 0; i < wpSniperIndex.Length; i++)
        {
            if (PlayerRManager.player.curSelectedGun == wpSniperIndex[i] && PlayerRManager.player.curSelectedGun != 7)
            {
                res = true;
            }
		}
		return res;
	}

    /// <summary>
    /// Acts only when the secondary slot does not already hold a sniper, then takes the first
    /// active weapon in wpSniperIndex order. Example: with 1 inactive and 3 active, the slot
    /// becomes 3.
    /// </summary>
    public void EquipSniperWp()
    {
        if (!isJuji(PlayerRManager.player.curSelectedSubGun))
        {
            int gunIndex;
            for (gunIndex = 0; gunIndex < wpSniperIndex.Length; gunIndex++)
            {
                if (GetWeapon(wpSniperIndex[gunIndex]).active)//先找激活的
                {
                    break;
                }
            }
            // The loop ran past the end, so no listed sniper is active and the slot is left
            // unchanged.
            if (gunIndex >= wpSniperIndex.Length)
            {
                return;
            }
            PlayerRManager.player.setCurSelectedSubGun(wpSniperIndex[gunIndex]);
        }
    }

    /// <summary>
    /// Same search as EquipSniperWp over wpKnifeIndex, writing the first active knife into the
    /// secondary slot.
    /// </summary>
    public void EquipKnifeWp()
    {
        if (!isKnife(PlayerRManager.player.curSelectedSubGun))
        {
            int gunIndex;
            for (gunIndex = 0; gunIndex < wpKnifeIndex.Length; gunIndex++)
            {
                if (GetWeapon(wpKnifeIndex[gunIndex]).active)//先找激活的
                {
                    break;
                }
            }
            if (gunIndex >= wpKnifeIndex.Length)
            {
                return;
            }
            PlayerRManager.player.setCurSelectedSubGun(wpKnifeIndex[gunIndex]);
        }
    }


	/// <summary>
	/// A gun counts as equipped when it fills either the main or the secondary slot; the current
	/// gun slot is not checked.
	/// </summary>
	public bool CheckCurGunEquiped(int gunIndex){
		if(GameR.weaponManager.getCurSelectedMainGun() != gunIndex && GameR.weaponManager.getCurSelectedSubGun() != gunIndex){
			return false;
		}
		return true;
	}
    /// <summary>
    /// Example: EquipeGun(3) sets main and current to 3 because 3 is in mainGunIndex; EquipeGun(0)
    /// sets secondary and current to 0.
    /// </summary>
    public void EquipeGun(int indexGun)
    {
        if (CheckBMainGun(indexGun))
        {
            PlayerRManager.player.setCurSelectedMainGun(indexGun);
        }
        else
        {
            PlayerRManager.player.setCurSelectedSubGun(indexGun);
        }
        PlayerRManager.player.setCurSelectedGun(indexGun);
    }
    /// <summary>
    /// Needed after a slot changes without touching the current gun, as EquipSniperWp does: a
    /// current gun that matches neither slot falls back to the main gun.
    /// </summary>
    public void EquipeCurSelectedGun()
    {
            if (PlayerRManager.player.curSelectedGun != PlayerRManager.player.curSelectedSubGun && PlayerRManager.player.curSelectedGun != PlayerRManager.player.curSelectedMainGun)
            {
                PlayerRManager.player.setCurSelectedGun(PlayerRManager.player.curSelectedMainGun);
            }
    }
	/// <summary>
	/// Tests the current gun against mainGunIndex, the same set CheckBMainGun uses.
	/// </summary>
	public bool isMainGunCurSelectGun()
	{
		bool res = false;
		foreach (int gunIndex in mainGunIndex) {
			if(PlayerRManager.player.curSelectedGun == gunIndex)
			{
				res = true;
			}
		}
		
		return res;
	}
	public bool isSniper(int wpIndex){
		bool res = false;
		for (int i = 0; i < wpSniperIndex.Length; i++) {
			if(wpIndex == wpSniperIndex[i]){
				res = true;
			}
		}
		return res;
	}

	
	public bool CheckBMainGun(int gunindex)
	{
		bool res = false;
		foreach (int gIndex in mainGunIndex) {
			if(gIndex == gunindex)
			{
				res =true;
			}
		}
		return res;
	}
	
	/// <summary>
	/// Equips the weapon and makes it the held one: the player's weapon slot index+1 is selected and
	/// the play UI shows its ammo.
	/// </summary>
	public void SwitchWeapon(int index){
		EquipeGun(index);
		PlayerWeapons pw = Camera.main.transform.GetComponent<CameraKick>().weaponObj.GetComponent<PlayerWeapons>();
		pw.StartCoroutine(pw.SelectWeapon(index + 1));
		PlayUI.playUIScript.updatePlayData();
	}
	
	private void ParseWeaponsXml()
    {
        // Resources.Load returns null when no Weapons text asset exists, so the asset must sit
        // under a Resources folder.
        TextAsset xmlText = (TextAsset)Resources.Load("Weapons", typeof(TextAsset));

        XmlDocument xmlDoc = new XmlDocument();
        // With a null XmlResolver, LoadXml does not fetch external DTDs or entities.
        xmlDoc.XmlResolver = null;
	    xmlDoc.LoadXml(xmlText.text);
		
		XmlNode xmlNode = xmlDoc.SelectSingleNode("weapons");
		XmlNodeList xmlNodeList  = xmlNode.ChildNodes;
		
		foreach(XmlNode xn in xmlNodeList){
			WeaponR w = new WeaponR();
			// Every child of the root is cast to XmlElement, so a comment node under weapons would
			// fail the cast.
			XmlElement xe = (XmlElement)xn;
			
			XmlNodeList weaponAttriList = xe.ChildNodes;
			// Child tags are matched by exact name. Unknown tags are ignored, and a missing tag
			// leaves the field at its default. spriteName must come before clips and active,
			// because those setters build their PlayerPrefs key from it.
			foreach(XmlNode xnAttri in weaponAttriList){
				if("name".Equals(xnAttri.Name)){
					w.setName(xnAttri.InnerText);
				}else if("name1".Equals(xnAttri.Name)){
					w.setname_1(xnAttri.InnerText);
				}else if("spriteName".Equals(xnAttri.Name)){
					w.setSpriteName(xnAttri.InnerText);
				}else if("initAttackPower".Equals(xnAttri.Name)){
					w.setInitAttackPower(float.Parse(xnAttri.InnerText, CultureInfo.InvariantCulture));
				}else if("bulletsPerClip".Equals(xnAttri.Name)){
					w.setBulletsPerClip(int.Parse(xnAttri.InnerText));
				}else if("clipPrice".Equals(xnAttri.Name)){
					w.setClipPrice(int.Parse(xnAttri.InnerText));
				}else if("price".Equals(xnAttri.Name)){
					w.setPrice(int.Parse(xnAttri.InnerText));
				}else if("clips".Equals(xnAttri.Name)){
					// With binit true, the value from data is stored only when no saved value
					// exists, so it serves as a first-run default.
					w.setClips(int.Parse(xnAttri.InnerText),true);
				}else if("active".Equals(xnAttri.Name)){
					w.setActive(bool.Parse(xnAttri.InnerText),true);
					Debug.Log(xnAttri.InnerText);
				}else if("FRATES".Equals(xnAttri.Name)){
					w.setFRATES(float.Parse(xnAttri.InnerText, CultureInfo.InvariantCulture));
				}else if("RELOAD".Equals(xnAttri.Name)){
					w.setRELOAD(float.Parse(xnAttri.InnerText, CultureInfo.InvariantCulture));
                }
                else if ("purchaseId".Equals(xnAttri.Name))
                {
                    w.PurchaseId = int.Parse(xnAttri.InnerText);
                }
                else if ("purchasePrice".Equals(xnAttri.Name))
                {
                    w.PurchasePrice = float.Parse(xnAttri.InnerText, CultureInfo.InvariantCulture);
				}
			}
			// The id attribute is 1-based: id 2 gives index 1, which isSniper reports as a sniper.
			int index = int.Parse(xe.GetAttribute("id"))-1;
			w.bSniper = isSniper(index);
			weapons.Add(w);
		}
      
    }
	
	/// <summary>
	/// Pairs prefab i with weapon i by position, so wpo must not be longer than the weapon list.
	/// </summary>
	public void SetWeaponsPref(GameObject[] wpo){
		for(int i = 0; i < wpo.Length; i++){
			WeaponR wpr = GetWeapon(i);
			wpr.setPref(wpo[i]);
		}
	}

}
