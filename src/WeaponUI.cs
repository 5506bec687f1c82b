/*
 * Runs the weapon shop panel. One button handler reads the clicked button's name from
 * BtnClick.btnname and acts on it: it can select a row, equip, upgrade, buy clips or switch
 * category. The category in qwpType picks which WeaponManagerR index array becomes wpArray.
 * ShowWeaponList then rebuilds one cloned row per entry, and ShowWpProperties fills the detail
 * labels for wpArray[curSelectedGun]. curSelectedGun is a position in wpArray, not a weapon id, so
 * every category switch resets it to 0 before redrawing. The live instance is published in a
 * static field from Awake until OnDestroy.
 */
using System;
using System.Collections;
using UnityEngine;

public class WeaponUI : MonoBehaviour
{
	public static WeaponUI weaponUIScript;
	public GameObject weaponObj;
	public Transform wpParent;
	/// <summary>
	/// Hidden template row; each list entry is a clone of it.
	/// </summary>
	public Transform weapon;
	
	public UIGrid uiGrid;
	
	public UIScrollView uiScrollView;
	
	/// <summary>
	/// Cloned row Transforms in list order, so position i matches wpArray[i] and the row named
	/// "Weapon" + i.
	/// </summary>
	private ArrayList wpInsArray = new ArrayList();
	
	private int curSelectedGun = 0;
	
	public QWPType qwpType;
	/// <summary>
	/// Weapon ids of the current category, taken from WeaponManagerR by SwitchWpArray.
	/// </summary>
	public int[] wpArray;
	
	public UILabel damage;
	public UILabel wpName;
	public UILabel fRate;
	public UILabel reload;
	public UILabel clipCapacity;
	public UILabel clipSize;
	
	public UILabel unlockPrice;
	public UILabel unlockYuan;
	
	public GameObject equipBtn;
	public GameObject equip;
	
	/// <summary>
	/// Five level pips, shown from index 0 up to the weapon's level.
	/// </summary>
	public GameObject[] lvs;
	
	public UILabel upgradeTo;
	public UILabel upgradePrice;
	public UILabel maxedLv;
	
	public UISprite selectedWp;
	
	/// <summary>
	/// Category buttons, indexed by the integer value of QWPType, so their order must follow the
	/// enum.
	/// </summary>
	public UISprite[] wpTypeSprites;
	
	/// <summary>
	/// Ratio of the preview widget's size to one reference sprite's atlas size, reused so every gun
	/// is drawn at the same scale.
	/// </summary>
	private float wpScaleX;
	
	private float wpScaleY;

	public Transform upgradeEf;
	
	public UISlider attackSlider;
	
	void Awake()
	{
		weaponUIScript = this;
		
		// Example: a 300-wide widget showing a 150-pixel reference sprite gives 2, so a 120-pixel
		// gun sprite is later drawn 240 wide.
		wpScaleX = selectedWp.localSize.x / selectedWp.atlas.GetSprite("ak47_gold").width;
		
		wpScaleY = selectedWp.localSize.y / selectedWp.atlas.GetSprite("ak47_gold").height;
	}
	
	void Update () {
	
	}
	
	/// <summary>
	/// BtnClick.btnname must hold the clicked button's name before this runs; unmatched names do
	/// nothing.
	/// </summary>
	public void WeaponBtnResponse()
	{
		string btnname = BtnClick.btnname;
		if (btnname.StartsWith("Weapon"))
		{
			// Row names come from ShowWeaponList, so "Weapon3" gives 3; a non-numeric suffix makes
			// int.Parse throw.
			int index = int.Parse(btnname.Replace("Weapon", string.Empty));
			for (int i = 0; i < wpInsArray.Count; i++)
			{
				Transform wpTran = wpInsArray[i] as Transform;
				UISprite wpSprite = wpTran.GetComponent<UISprite>();
				if (i == index)
				{
					wpSprite.color = Color.green;
				}
				else
				{
					wpSprite.color = Color.white;
				}
			}
			
			curSelectedGun = index;
			
			ShowWpProperties();
		}
		else if (btnname.Equals("Equip"))
		{
			// Equipping takes the weapon id from wpArray, not the row index.
			GameR.weaponManager.EquipeGun(wpArray[curSelectedGun]);
			
			ShowWpProperties();
			
			GameR.gameSoundRes.PlayEquip();
		}
		else if (btnname.Equals("UnLockGold"))
		{
			WeaponR curW = GameR.weaponManager.GetWeapon(wpArray[curSelectedGun]);
			
			// Too few coins: Shop.Buy shows the message and nothing is bought.
			if (Shop.Buy(1, curW.price) > 0)
			{
				curW.setActive(true, false);
				
				UnlockWeaponSuccess();
			}
		}
		else if (btnname.Equals("Upgrade"))
		{
		
			WeaponR curW = GameR.weaponManager.GetWeapon(wpArray[curSelectedGun]);
			
			// Level 5 is the cap, matching the five pips and the maxed check in ShowWpProperties.
			if (curW.LV >= 5)
			{
				ShowMessage.msg.showMsg(GameStringR.maxedLevel);
				
				return;
			}
			
			// An upgrade costs a fifth of the price, truncated: a price of 1234 gives 246. Only a
			// positive result counts as paid.
			int buyed = Shop.Buy(1, (int)(curW.price * 0.2f));
			if ( buyed > 0)
			{	
				curW.setLV(curW.LV + 1, false);
				
				ShowWpProperties();
				
				// The effect is parented to the panel root at its origin with unit scale, so it
				// plays over the panel whatever the prefab's own transform.
				Transform effectObj = (Instantiate(upgradeEf) as Transform);
				effectObj.transform.parent = weaponObj.transform;
				effectObj.transform.localPosition = Vector3.zero;
				Vector3 scale; scale.x = scale.y = scale.z = 1;
				effectObj.transform.localScale = scale;
				
				GameR.gameSoundRes.PlayUpgrade();
			}
		
		}
		else if (btnname.Equals("ClipSprite"))
		{
			WeaponR curW = GameR.weaponManager.GetWeapon(wpArray[curSelectedGun]);
			
			// Locked weapons cannot take ammunition.
			if (!curW.active)
			{
				ShowMessage.msg.showMsg(GameStringR.cantBuyBullet);
				
				return;
			}
			
			int clipPrice = curW.getClipPrice();
			// The returned count is added straight to clips, so zero or less buys nothing.
			int buyCount  = Shop.Buy(5, clipPrice);
			
			if (buyCount > 0)
			{
				curW.setClips(curW.clips + buyCount, false);
				
				ShowWpProperties();
				
				GameR.gameSoundRes.PlayBuyBullet();
			}
		}
		else if (btnname.Equals("0All"))
		{
			// Each category button resets the selection to the first row, because the old index
			// may exceed the new array's length.
			curSelectedGun = 0;
			qwpType = QWPType.ALLWP;
			ShowWeaponList();
			ShowWpProperties();
			
			SelectTypeBtn((int)qwpType);
		}
		else if (btnname.Equals("1HeavyWeapon"))
		{
			curSelectedGun = 0;
			qwpType = QWPType.HeavyMachineGun;
			ShowWeaponList();
			ShowWpProperties();
			
			
			SelectTypeBtn((int)qwpType);
		}
		else if (btnname.Equals("2Pace"))
		{
			curSelectedGun = 0;
			qwpType = QWPType.RIFLEWP;
			ShowWeaponList();
			ShowWpProperties();
			
			SelectTypeBtn((int)qwpType);
		}
		else if (btnname.Equals("3Scatter"))
		{
			curSelectedGun = 0;
			qwpType = QWPType.SHOTGUN;
			ShowWeaponList();
			ShowWpProperties();
			
			SelectTypeBtn((int)qwpType);
		}
		else if (btnname.Equals("4Snipe"))
		{
			curSelectedGun = 0;
			qwpType = QWPType.SNIPERWP;
			ShowWeaponList();
			ShowWpProperties();
			
			SelectTypeBtn((int)qwpType);
		}
		else if (btnname.Equals("5HandGun"))
		{
			curSelectedGun = 0;
			qwpType = QWPType.HANDGUN;
			ShowWeaponList();
			ShowWpProperties();
			
			SelectTypeBtn((int)qwpType);
		}
        else if (btnname.Equals("6MainGun"))
        {
            curSelectedGun = 0;
            qwpType = QWPType.MAINGUN;
            ShowWeaponList();
            ShowWpProperties();

            SelectTypeBtn((int)qwpType);
        }
        else if (btnname.Equals("7SubGun"))
        {
            curSelectedGun = 0;
            qwpType = QWPType.SUBGUN;
            ShowWeaponList();
            ShowWpProperties();

            SelectTypeBtn((int)qwpType);
        }
	}
	
	/// <summary>
	/// Reopening keeps the current category and selection.
	/// </summary>
	public void ShowWeapon(bool bShow)
	{
		
		if (bShow)
		{
			weaponObj.SetActive(true);
			ShowWeaponList();
			ShowWpProperties();
			
			SelectTypeBtn((int)qwpType);
		}
		else
		{			
			weaponObj.SetActive(false);
		
		}
	}

	/// <summary>
	/// Opens a given category with its first row selected.
	/// </summary>
	public void ShowWeapon(QWPType qType)
	{
		curSelectedGun = 0;
		qwpType = qType;
		weaponObj.SetActive(true);
		ShowWeaponList();
		ShowWpProperties();
		SelectTypeBtn((int)qType);
	}
	
	private void ShowWeaponList()
	{
		// The template is hidden so it never shows among its clones.
		weapon.gameObject.SetActive(false);
		
		foreach(Transform wT in wpInsArray)
		{
			DestroyObject(wT.gameObject);
		}
		
		wpInsArray.Clear();
		
		SwitchWpArray();
		
		for (int i = 0; i < wpArray.Length; i++)
		{
			
			// The clone starts at the template's world pose and is then reparented under the list.
			Transform inswp = (Instantiate(weapon, weapon.position, weapon.rotation) as Transform);
			
			inswp.parent = wpParent;
			
			Vector3 pos = weapon.localPosition;
			
			// Rows are spaced 76 units downward, so row 2 sits 152 below the template.
			pos.y -= i * 76;
			
			inswp.localPosition = pos;
			
			inswp.localScale = weapon.localScale;
			
			
			
			UISprite gunSprite = inswp.FindChild("GunSprite").GetComponent<UISprite>();
			
			gunSprite.spriteName = GameR.weaponManager.GetWeapon(wpArray[i]).spriteName;
			
			UISprite bk = inswp.GetComponent<UISprite>();
			
			if (curSelectedGun == i)
				bk.color = Color.green;
			else
				bk.color = Color.white;
			
			inswp.gameObject.SetActive(true);
			
			// WeaponBtnResponse parses this name back into the index.
			inswp.name = "Weapon" + i;
			
			wpInsArray.Add(inswp);
		}
		// Brings the scroll view back to the top of the new list.
		uiScrollView.ResetPosition();
	}
	
	public void SwitchWpArray()
	{
		// A type with no case leaves wpArray as it was.
		switch(qwpType)
		{
			case QWPType.ALLWP:
				wpArray = WeaponManagerR.wpAll;
			break;
			case QWPType.HeavyMachineGun:
				wpArray = WeaponManagerR.wpHeavyMachineGunIndex;
			break;
			case QWPType.MAINGUN:
			wpArray = WeaponManagerR.mainGunIndex;
			break;
			case QWPType.RIFLEWP:
			wpArray = WeaponManagerR.wpRifleIndex;
			break;
			case QWPType.SHOTGUN:
			wpArray = WeaponManagerR.wpShotgunIndex;
			break;
			case QWPType.HANDGUN:
			wpArray = WeaponManagerR.wpHandgunIndex;
			break;
			case QWPType.SNIPERWP:
			wpArray = WeaponManagerR.wpSniperIndex;
			break;
			case QWPType.SUBGUN:
			wpArray = WeaponManagerR.subGunIndex;
			break;
			
		}
		
	}
	
	private void SelectTypeBtn(int typeIndex)
	{
		for(int i = 0; i < wpTypeSprites.Length; i++)
		{
			if (i == typeIndex)
			{
				wpTypeSprites[i].color = Color.green;
			}
			else
			{
				wpTypeSprites[i].color = Color.white;
			}
		}
	}
	
	/// <summary>
	/// wpArray must be filled and curSelectedGun must lie within it, or the lookup throws.
	/// </summary>
	public void ShowWpProperties()
	{
		WeaponR cur = GameR.weaponManager.GetWeapon(wpArray[curSelectedGun]);
		
		damage.text = "" + cur.attackPower;
		
		wpName.text = cur.name;
		
		fRate.text = "" + cur.FRATES;
		
		reload.text = "" + cur.RELOAD;
		
		clipCapacity.text = "" + cur.bulletsPerClip;
		
		clipSize.text = "" + cur.clips;
		
		// Owned weapons show equip and upgrade controls; locked ones show only the unlock price.
		if (cur.active)
		{
			unlockYuan.transform.parent.gameObject.SetActive(false);
			
			if (GameR.weaponManager.CheckCurGunEquiped(wpArray[curSelectedGun]))
			{
				equip.SetActive(true);
				equipBtn.SetActive(false);
			}
			else
			{
				equip.SetActive(false);
				equipBtn.SetActive(true);
			}
			
			upgradeTo.transform.parent.gameObject.SetActive(true);
			
			if (cur.LV >= 5)
			{
				upgradeTo.gameObject.SetActive(false);
				upgradePrice.gameObject.SetActive(false);
				maxedLv.gameObject.SetActive(true);
			}
			else
			{
				upgradeTo.gameObject.SetActive(true);
				upgradePrice.gameObject.SetActive(true);
				maxedLv.gameObject.SetActive(false);
				
				upgradeTo.text = string.Format(GameR.Instance.GetCharStr("upgradeLv"), cur.LV + 1);
				upgradePrice.text = "" + (cur.price * 0.2f);
			}
			
		}
		else
		{
			unlockYuan.transform.parent.gameObject.SetActive(true);
			
			// A weapon with a pay item name unlocks through that item rather than gold, so the
			// gold price is hidden.
			if (GameR.weaponManager.getPayItemName((GUNS)wpArray[curSelectedGun]) != null)
			{
				unlockPrice.transform.parent.gameObject.SetActive(false);
				unlockYuan.gameObject.SetActive(true);
			}
			else
			{
				unlockPrice.text = "" + cur.price;
				unlockPrice.transform.parent.gameObject.SetActive(true);
				unlockYuan.gameObject.SetActive(false);
			}
			
			equip.SetActive(false);
			equipBtn.SetActive(false);
			
			upgradeTo.transform.parent.gameObject.SetActive(false);
		}
		
		// Level 3 shows pips 0 to 2 and hides 3 and 4.
		for (int i = 0; i < 5; i++)
		{
			if (i < cur.LV)
			{
				lvs[i].SetActive(true);
			}
			else
			{
				lvs[i].SetActive(false);
			}
		}
		
		selectedWp.spriteName = cur.spriteName;
		
		// Both sides are scaled by the Awake ratios so different sprite sizes keep a consistent
		// scale.
		selectedWp.width = (int)(wpScaleX * selectedWp.atlas.GetSprite(selectedWp.spriteName).width);
		selectedWp.height = (int)(wpScaleY * selectedWp.atlas.GetSprite(selectedWp.spriteName).height);
		
		// Level 0 gives 0.2 and level 4 gives 1.0.
		attackSlider.value = cur.LV * 0.2f  + 0.2f;
	}

	//finished unlock weapon
	public void UnlockWeaponSuccess()
	{
		// Runs once an unlock has finished elsewhere, refreshing the details and the shared
		// header.
		ShowWpProperties();
		GameSoundResR.gameSoundRes.PlayUnlock();
		CommonUI.commonUIScript.UpdateCommon();
	}
	
	void OnDestroy()
	{
		// Clears the static so callers do not reach a destroyed panel.
		weaponUIScript = null;
		
		print("Weapon UI Destroy");
	}
}
