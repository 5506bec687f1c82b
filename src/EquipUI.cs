/*
 * Drives the equipment screen. A category button sets pc, then ShowEquipItemOrList rebuilds the
 * item rows for that category as clones of a hidden template, and ShowEquiped refreshes the seven
 * equipped-slot icons. Buy and equip clicks read the row index back from the clone's "FrameN"
 * name, change the prop through GameR.propManager, then redraw both parts. The static
 * equipUIScript is set in Awake and cleared in OnDestroy so other scripts can reach the live
 * screen. Cloned rows are tracked in propItemsArray and destroyed before each rebuild.
 */
using UnityEngine;
using System.Collections;



public class EquipUI : MonoBehaviour
{	
	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so it is null while no screen instance exists.
	/// </summary>
	public static EquipUI equipUIScript;
	public GameObject equipObj;

	/// <summary>
	/// Hidden template row; every list entry is a clone of it placed under the same parent.
	/// </summary>
	public Transform propItemTran;

	/// <summary>
	/// Slot widgets read by ShowEquiped in fixed order: 0 gloves, 1 armor, 2 medical, 3 grenade, 4
	/// decoy, 5 main gun, 6 sub gun. Each needs a child "prop" with a UISprite, and slots 0 to 4
	/// also need a child "Label".
	/// </summary>
	public Transform[] equipProps;
	/// <summary>
	/// Transforms of the rows now on screen; destroyed and emptied at the start of each rebuild.
	/// </summary>
	public ArrayList propItemsArray = new ArrayList();

	/// <summary>
	/// Category currently shown; buy and equip clicks act on it, so it must match the list on
	/// screen.
	/// </summary>
	private PropsClassify pc = PropsClassify.Gloves;
	
	void Awake()
	{
		equipUIScript = this;
	}
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	/// <summary>
	/// Dispatches on BtnClick.btnname, which the click must set before this runs. Category buttons
	/// switch pc and redraw; buy and equip act on the row holding the pressed button.
	/// </summary>
	public void EuipeBtnResponse()
	{
		string btnname=BtnClick.btnname;

		if(btnname.Equals("0Glove"))
		{
			pc = PropsClassify.Gloves;
			ShowEquipItemOrList();
		}
		else if(btnname.Equals("1Bulletproof"))
		{
			pc = PropsClassify.Armor;
			ShowEquipItemOrList();
		}
		else if(btnname.Equals("2Item1"))
		{
			pc = PropsClassify.Medical;
			ShowEquipItemOrList();
		}
		else if(btnname.Equals("3Item2"))
		{
			pc = PropsClassify.Grenade;
			ShowEquipItemOrList();
		}
		else if(btnname.Equals("4Item3"))
		{
			pc = PropsClassify.Decoy;
			ShowEquipItemOrList();
		}
		else if(btnname.Equals("ButtonBuy"))
		{		
			// The row index comes from the pressed button's parent name, so a parent named
			// "Frame2" yields 2. This relies on the names the row builders assign; a name without
			// a number after "Frame" makes int.Parse throw.
			int index = int.Parse(UIButton.current.transform.parent.name.Replace("Frame", string.Empty));
			PropR prop = null;
			switch(pc)
			{		
			case PropsClassify.Armor:
				prop = GameR.propManager.getArmor(index);
				// Only a positive result from Shop.Buy counts as a purchase; otherwise nothing
				// changes and nothing is redrawn.
				if( Shop.Buy(1, prop.price) > 0)
				{
					// A purchase adds one to the count. Armor, gloves and grenades are also
					// equipped at once, while decoy and medical purchases only raise the count.
					prop.setCount(prop.count+1,false);
					GameR.propManager.EquipProp(prop);
					
					ShowEquipItemOrList();
					ShowEquiped();
				}
				break;
				
			case PropsClassify.Decoy:
				// Decoy and medical are single props, so the row index is not used for them.
				prop = GameR.propManager.getDecoy();
				if(Shop.Buy(1, prop.price) > 0)
				{
					prop.setCount(prop.count+1,false);
					ShowEquipItemOrList();
					ShowEquiped();
				}
				break;
				
			case PropsClassify.Gloves:
				prop = GameR.propManager.getGlove(index);
				if(Shop.Buy(1, prop.price) > 0)
				{
					prop.setCount(prop.count+1,false);
					GameR.propManager.EquipProp(prop);
					
					ShowEquipItemOrList();
					ShowEquiped();
				}
				break;
				
			case PropsClassify.Grenade:
				prop = GameR.propManager.getGrenade(index);
				if(Shop.Buy(1, prop.price) > 0)
				{
					prop.setCount(prop.count+1,false);
					GameR.propManager.EquipProp(prop);
					
					ShowEquipItemOrList();
					ShowEquiped();
				}
				break;
			
			case PropsClassify.Medical:
				prop = GameR.propManager.getMedical();
				if(Shop.Buy(1, prop.price) > 0)
				{
					prop.setCount(prop.count+1,false);
					ShowEquipItemOrList();
					ShowEquiped();
				}
				break;
			}
			
		}
		else if(btnname.Equals("ButtonEquip"))
		{
			int index = int.Parse(UIButton.current.transform.parent.name.Replace("Frame", string.Empty));
			PropR prop = null;
			switch(pc)
			{
			// Medical has an empty case and decoy has none, so equipping either changes nothing
			// and redraws nothing.
			case PropsClassify.Medical:
				break;
				
			case PropsClassify.Armor:
				prop = GameR.propManager.getArmor(index);
				GameR.propManager.EquipProp(prop);
				
				ShowEquipItemOrList();
				ShowEquiped();
				break;
				
			case PropsClassify.Gloves:
				prop = GameR.propManager.getGlove(index);
				GameR.propManager.EquipProp(prop);
				
				ShowEquipItemOrList();
				ShowEquiped();
				break;
				
			case PropsClassify.Grenade:
				prop = GameR.propManager.getGrenade(index);
				GameR.propManager.EquipProp(prop);
				
				ShowEquipItemOrList();
				ShowEquiped();
				break;
			}
		}
		else if (btnname.Equals("5MainWeapon")){
			// Weapon slots hand off to AESWComm with the gun type instead of redrawing here.
			AESWComm.aeswComm.ShowWeapon(QWPType.MAINGUN);
		}
		else if (btnname.Equals("6SubWeapon")){
			AESWComm.aeswComm.ShowWeapon(QWPType.SUBGUN);
		}
		
		

	}
	
	/// <summary>
	/// Showing rebuilds both the list and the equipped slots so they reflect the latest counts;
	/// hiding only deactivates the root.
	/// </summary>
	public void ShowEquip(bool bShow)
	{
		if(bShow)
		{
			equipObj.SetActive(true);
			ShowEquipItemOrList();
			ShowEquiped();
		}
		else
		{
			equipObj.SetActive(false);
		}
	}
	
	/// <summary>
	/// Opens the screen straight on the given category.
	/// </summary>
	public void ShowEquip(PropsClassify pc)
	{
		this.pc = pc;

		equipObj.SetActive(true);
		ShowEquipItemOrList();
		ShowEquiped();
	}
	
	/// <summary>
	/// Armor, gloves and grenades have several variants and get a list; decoy and medical have one
	/// prop and get a single row.
	/// </summary>
	public void ShowEquipItemOrList()
	{
		switch(pc)
		{	
		case PropsClassify.Armor:
			ShowEquipItemList(GameR.propManager.getArmors());
			break;
			
		case PropsClassify.Decoy:
			ShowEquipItem(GameR.propManager.getDecoy());	
			break;
			
		case PropsClassify.Gloves:
			ShowEquipItemList(GameR.propManager.getGloves());
			break;
			
		case PropsClassify.Grenade:
			ShowEquipItemList(GameR.propManager.getGrenades());
			break;
		
		case PropsClassify.Medical:
			ShowEquipItem(GameR.propManager.getMedical());
			break;
		}
	}
	
	public void ShowEquipItemList(ArrayList props)
	{
		// Previous clones are destroyed first so repeated redraws do not stack rows.
		var item = propItemsArray.GetEnumerator();

		while(item.MoveNext())
		{
			DestroyObject(((Transform)item.Current).gameObject);
		}
		propItemsArray.Clear ();
			
		for(int i = 0; i < props.Count ; i++)
		{
			PropR prop = (PropR)props[i];
			
			// The template stays inactive; each clone is activated only after it has been
			// positioned.
			propItemTran.gameObject.SetActive(false);
			Transform go = Instantiate(propItemTran,propItemTran.position,propItemTran.rotation) as Transform;
			
			go.parent = propItemTran.parent;
			Vector3 initPos = propItemTran.localPosition;
			// Rows step down 100 local units each, so the row for i = 3 sits 300 below the
			// template.
			initPos.y = initPos.y -i*100;
			go.localPosition = initPos;
			go.localScale = propItemTran.localScale;
			go.gameObject.SetActive(true);
			
			// Clones must contain children named Mine, Num, Title, desc, price, buycount and
			// equip; if one is absent FindChild returns null and the following access throws.
			UISprite sprite = go.FindChild("Mine").GetComponent<UISprite>();
		    sprite.spriteName = prop.spriteName;
			
			UILabel count = go.FindChild("Num").GetComponent<UILabel>();
			// The localized QTY string is used as a format string, with the count as argument {0}.
			count.text = string.Format(GameR.Instance.GetCharStr("QTY"),prop.getCount());
			
			UILabel name = go.FindChild("Title").GetComponent<UILabel>();
			name.text = string.Empty + prop.name;
			
			UILabel desc = go.FindChild("desc").GetComponent<UILabel>();
			desc.text = string.Empty + prop.desc;

			UILabel price = go.FindChild("price").GetComponent<UILabel>();
			price.text = string.Empty + prop.price;

			UILabel buycount = go.FindChild("buycount").GetComponent<UILabel>();
			buycount.text = "X5\r\nBuy";
			
			UILabel equip = go.FindChild("equip").GetComponent<UILabel>();
			// The equip label reflects whether propManager reports this prop as currently
			// equipped.
			if(GameR.propManager.IfEquipThisProp(prop))
			{
				equip.text = "Equiped";
			}
			else
			{
				equip.text = "Equip";
			}
			
			// The buy and equip handlers parse this name back into an index for the matching
			// propManager lookup.
			go.name = "Frame" + i;

			propItemsArray.Add(go);
			
		}

	}
	
	/// <summary>
	/// Uses the same row layout as ShowEquipItemList for one prop, placed at the template position
	/// and named "Frame0".
	/// </summary>
	public void ShowEquipItem(PropR prop)
	{
		var item = propItemsArray.GetEnumerator();
		while(item.MoveNext())
		{
			DestroyObject(((Transform)item.Current).gameObject);
		}
		propItemsArray.Clear ();
		
			
		propItemTran.gameObject.SetActive(false);
		Transform go = Instantiate(propItemTran,propItemTran.position,propItemTran.rotation) as Transform;
		
		go.parent = propItemTran.parent;
		Vector3 initPos = propItemTran.localPosition;
		initPos.y = initPos.y;
		go.localPosition = initPos;
		go.localScale = propItemTran.localScale;
		go.gameObject.SetActive(true);
		
		UISprite sprite = go.FindChild("Mine").GetComponent<UISprite>();
		sprite.spriteName = prop.spriteName;
		
		UILabel count = go.FindChild("Num").GetComponent<UILabel>();
		count.text = string.Format(GameR.Instance.GetCharStr("QTY"),prop.getCount());
		
		UILabel name = go.FindChild("Title").GetComponent<UILabel>();
		name.text = string.Empty + prop.name;
		
		UILabel desc = go.FindChild("desc").GetComponent<UILabel>();
		desc.text = string.Empty + prop.desc;

		UILabel price = go.FindChild("price").GetComponent<UILabel>();
		price.text = string.Empty + prop.price;

		UILabel buycount = go.FindChild("buycount").GetComponent<UILabel>();
		buycount.text = "X5\r\nBuy";
		
		UILabel equip = go.FindChild("equip").GetComponent<UILabel>();
		if(GameR.propManager.IfEquipThisProp(prop))
		{
			equip.text = "Equiped";
		}
		else
		{
			equip.text = "Equip";
		}
		
		go.name = "Frame" + 0;

		propItemsArray.Add(go);
	}
	
	public void ShowEquiped()
	{
		//Glove
		PropR prop = GameR.propManager.getCurSelectedGloves();
		// For slots 0 to 4, a positive count shows the prop's icon and hides the placeholder
		// label, and a count of zero shows the label instead.
		UISprite sprite = equipProps[0].FindChild("prop").GetComponent<UISprite>();
		UILabel label = equipProps[0].FindChild("Label").GetComponent<UILabel>();
		if(prop.count > 0)
		{
			label.gameObject.SetActive(false);
			sprite.gameObject.SetActive(true);
			sprite.spriteName = prop.spriteName;
		}
		else
		{
			label.gameObject.SetActive(true);
			sprite.gameObject.SetActive(false);
		}
		
		//Armor
		prop = GameR.propManager.getCurSelectedArmor();
		sprite = equipProps[1].FindChild("prop").GetComponent<UISprite>();
		label = equipProps[1].FindChild("Label").GetComponent<UILabel>();
		if(prop.count > 0)
		{
			label.gameObject.SetActive(false);
			sprite.gameObject.SetActive(true);
			sprite.spriteName = prop.spriteName;
		}
		else
		{
			label.gameObject.SetActive(true);
			sprite.gameObject.SetActive(false);
		}
		
		//Medical
		prop = GameR.propManager.getMedical();
		sprite = equipProps[2].FindChild("prop").GetComponent<UISprite>();
		label = equipProps[2].FindChild("Label").GetComponent<UILabel>();
		if(prop.count > 0)
		{
			label.gameObject.SetActive(false);
			sprite.gameObject.SetActive(true);
			sprite.spriteName = prop.spriteName;
		}
		else
		{
			label.gameObject.SetActive(true);
			sprite.gameObject.SetActive(false);
		}
		
		//Grenade
		prop = GameR.propManager.getCurSelectedGrenades();
		sprite = equipProps[3].FindChild("prop").GetComponent<UISprite>();
		label = equipProps[3].FindChild("Label").GetComponent<UILabel>();
		if(prop.count > 0)
		{
			label.gameObject.SetActive(false);
			sprite.gameObject.SetActive(true);
			sprite.spriteName = prop.spriteName;
		}
		else
		{
			label.gameObject.SetActive(true);
			sprite.gameObject.SetActive(false);
		}
		
		//Decoy
		prop = GameR.propManager.getDecoy();
		sprite = equipProps[4].FindChild("prop").GetComponent<UISprite>();
		label = equipProps[4].FindChild("Label").GetComponent<UILabel>();
		if(prop.count > 0)
		{
			label.gameObject.SetActive(false);
			sprite.gameObject.SetActive(true);
			sprite.spriteName = prop.spriteName;
		}
		else
		{
			label.gameObject.SetActive(true);
			sprite.gameObject.SetActive(false);
		}
		
		//weapon
		WeaponR MainGunR = GameR.weaponManager.GetWeapon(GameR.weaponManager.getCurSelectedMainGun());
		sprite = equipProps[5].FindChild("prop").GetComponent<UISprite>();
		sprite.spriteName = MainGunR.spriteName;
		
		WeaponR SubGunR = GameR.weaponManager.GetWeapon (GameR.weaponManager.getCurSelectedSubGun ());
		sprite = equipProps[6].FindChild("prop").GetComponent<UISprite>();
		sprite.spriteName = SubGunR.spriteName;
	}
	
	void OnDestroy()
	{
		// Clearing the static reference keeps it from pointing at a destroyed object.
		equipUIScript = null;
		print("Weapon UI Destroy");
	}
}
