/*
 * Loads item definitions from the "props" XML text asset under Resources and sorts each item by
 * its pc text. Gloves, armors and grenades go into lists, and each item is numbered by its
 * position in its own list. Medical, decoy and radar items fill single slots. Each item's saved
 * count and damage are then restored from PreviewLabs.PlayerPrefs. The selected glove, armor and
 * grenade are kept as indexes into those lists and are saved as soon as they change. ParsePropsXml
 * must run before initProp, because initProp builds its keys from spriteName, which parsing sets.
 */
using UnityEngine;
using PreviewLabs;
using System.Xml;
using System.Collections;

public class PropManagerR
{
	/// <summary>
	/// These PlayerPrefs keys hold the three selection indexes. The constructor reads them with a
	/// default of 0, and the setCurSelected* methods write them.
	/// </summary>
	public const string		PropManagerRCurSelectedGlove = "P.curSelectedGlove";
	public const string		PropManagerRCurSelectedArmor = "P.curSelectedArmor";
	public const string		PropManagerRCurSelectedGrenade = "P.curSelectedGrenade";
	
	/// <summary>
	/// Steps run in order: parse the XML, reload each item's stored count and damage, then restore
	/// the selections. During parsing, setCount only writes the XML count when no saved value
	/// exists, and initProp then reads the stored value back, so saved counts override the XML.
	/// </summary>
	public PropManagerR()
	{
		
		ParsePropsXml();
		for (int i = 0; i < gloves.Count; i++)
		{
			((PropR)gloves[i]).initProp();
			Debug.Log("Prop index:"+((PropR)gloves[i]).index );
		}
		for (int i = 0; i < armors.Count; i++)
		{
			((PropR)armors[i]).initProp();
		}
		for (int i = 0; i < grenades.Count; i++)
		{
			((PropR)grenades[i]).initProp();
		}
		// When the XML has no entry of one of these categories, these calls act on the default
		// PropR objects created by the field initializers.
		medical.initProp();
		decoy.initProp();
		radar.initProp();
		Debug.Log("gloves count:" + gloves.Count);
		Debug.Log("armors count:" + armors.Count);
		Debug.Log("grenades count:" + grenades.Count);
		Debug.Log("medical desc:" + medical.getDesc());
		Debug.Log("decoy desc:" + decoy.getDesc());
		Debug.Log("radar desc:" + radar.getDesc());
		curSelectedGlove = PreviewLabs.PlayerPrefs.GetInt(PropManagerRCurSelectedGlove,0);
		curSelectedArmor = PreviewLabs.PlayerPrefs.GetInt(PropManagerRCurSelectedArmor,0);
		curSelectedGrenade = PreviewLabs.PlayerPrefs.GetInt(PropManagerRCurSelectedGrenade,0);
		Debug.Log("Start curSelectedGlove:" + curSelectedGlove);
	}
	
	/// <summary>
	/// These getters return the internal lists themselves. Adding or removing entries changes the
	/// manager's state and shifts the index numbering that the selections rely on.
	/// </summary>
	public ArrayList getAllProps()
	{
		return allProps;
	}
	
	
	public ArrayList getGloves()
	{
		return gloves;
	}
	
	public ArrayList getArmors()
	{
		return armors;
	}
	
	public ArrayList getGrenades()
	{
		return grenades;
	}
	
	public PropR getMedical()
	{
		return medical;
	}
	
	public PropR getDecoy()
	{
		return decoy;
	}
	
	public PropR getRadar()
	{
		return radar;
	}
	
    public int curSelectedGlove;
    public int curSelectedArmor;
    public int curSelectedGrenade;
	
	/// <summary>
	/// Nothing checks the range. The index is stored as given and flushed at once, so it survives a
	/// restart.
	/// </summary>
	public void setCurSelectedGlove(int csg)
	{
		curSelectedGlove = csg;
		PreviewLabs.PlayerPrefs.SetInt(PropManagerRCurSelectedGlove, csg);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
    public void setCurSelectedArmor(int csa)
	{
		curSelectedArmor = csa;
		PreviewLabs.PlayerPrefs.SetInt(PropManagerRCurSelectedArmor, csa);
		PreviewLabs.PlayerPrefs.Flush();
	}
    public void setCurSelectedGrenade(int csg)
	{
		curSelectedGrenade = csg;
		PreviewLabs.PlayerPrefs.SetInt(PropManagerRCurSelectedGrenade, csg);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	/// <summary>
	/// An index outside 0..Count-1 makes ArrayList throw ArgumentOutOfRangeException. The same
	/// applies to the other getCurSelected* methods and to getGlove, getGrenade and getArmor.
	/// </summary>
	public int getCurSelectedArmorCount()
	{
		PropR prop;
		prop = (PropR)armors[curSelectedArmor];
		return prop.getCount();
	}
	
	public PropR getCurSelectedArmor()
	{
		return (PropR)armors[curSelectedArmor];
	}
	
	public int getCurSelectedGlovesCount()
	{
		PropR prop;
		prop = (PropR)gloves[curSelectedGlove];
		return prop.getCount();
	}
	
	public PropR getCurSelectedGloves()
	{
		return (PropR)gloves[curSelectedGlove];
	}

	public int getCurSelectedGrenadesCount()
	{
		PropR prop;
		prop = (PropR)grenades[curSelectedGrenade];
		return prop.getCount();
	}
	
	public PropR getCurSelectedGrenades()
	{
		return (PropR)grenades[curSelectedGrenade];
	}
	
	public PropR getGlove(int index)
	{
		return (PropR)gloves[index];
	}
	
	public PropR getGrenade(int index)
	{
		return (PropR)grenades[index];
	}
	
	public PropR getArmor(int index)
	{
		return (PropR)armors[index];
	}
	
	/// <summary>
	/// Returns true only for the three categories that have a selection index: Armor, Gloves and
	/// Grenade.
	/// </summary>
	public bool ifNeedEquipBtn(PropR prop)
	{
		if(prop.pc != PropsClassify.Armor && prop.pc != PropsClassify.Gloves && prop.pc != PropsClassify.Grenade)
		{
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// prop.index is the item's position in its category list, set in ParsePropsXml. Medical, Decoy
	/// and Radar items change nothing.
	/// </summary>
	public void EquipProp(PropR prop)
	{
		switch(prop.pc)
		{
		case PropsClassify.Medical:
			break;
		case PropsClassify.Armor:
			setCurSelectedArmor(prop.index);
			break;
		case PropsClassify.Gloves:
			setCurSelectedGlove(prop.index);
			break;
		case PropsClassify.Grenade:
			setCurSelectedGrenade(prop.index);
			break;
		}
	}
	
	/// <summary>
	/// For Armor, Gloves and Grenade, the result is true only when the item is the current
	/// selection and its count is above zero. For example, if armor 2 is selected with count 0, the
	/// result is false. Any other category returns true whenever count &gt; 0.
	/// </summary>
	public bool IfEquipThisProp(PropR prop)
	{
		switch(prop.pc)
		{
		case PropsClassify.Armor:
			if(curSelectedArmor == prop.index)
			{
				if(prop.count>0)
				{
					return true;
				}
				return false;
			}
			return false;
			
		case PropsClassify.Gloves:
			if(curSelectedGlove == prop.index)
			{
				if(prop.count>0)
				{
					return true;
				}
				return false;
			}
			return false;
		case PropsClassify.Grenade:
			if(curSelectedGrenade == prop.index)
			{
				if(prop.count>0)
				{
					return true;
				}
				return false;
			}
			return false;
		}
		if(prop.count>0)
		{
			return true;
		}
		return false;
	}
	
	
	/// <summary>
	/// Every child of the root &lt;props&gt; node becomes a PropR in allProps, whatever its pc.
	/// Each child must be an element, or the cast throws. Its sub-elements are applied in document
	/// order.
	/// </summary>
	void ParsePropsXml()
	{
		TextAsset textAsset = (TextAsset)UnityEngine.Resources.Load("props",typeof(TextAsset));
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.LoadXml(textAsset.text);
		XmlNode root = xmlDoc.SelectSingleNode("props");
		XmlNodeList nll1 = root.ChildNodes;
		foreach(XmlNode nl1 in nll1)
		{
			PropR tmp = new PropR();
			XmlElement ele = (XmlElement)nl1;
			allProps.Add(tmp);
            XmlNodeList nll = ele.ChildNodes;
			
            foreach (XmlNode nl in nll)
            {
				if("name".Equals(nl.Name))
				{
					tmp.setName(nl.InnerText);
				}
				if("pc".Equals(nl.Name))
				{
					// The index is the list's Count before the Add, so the first glove gets 0, the
					// second gets 1, and so on. A later Medical, Decoy or Radar entry replaces an
					// earlier one. A pc text not listed here leaves the item only in allProps.
					switch(nl.InnerText)
					{
					case "Gloves":
						tmp.setPc(PropsClassify.Gloves);
						tmp.setIndex(gloves.Count);
						gloves.Add(tmp);
						break;
					case "Armor":
						tmp.setPc(PropsClassify.Armor);
						tmp.setIndex(armors.Count);
						armors.Add(tmp);
						break;
					case "Medical":
						tmp.setPc(PropsClassify.Medical);
						medical = tmp;
						break;
					case "Grenade":
						tmp.setPc(PropsClassify.Grenade);
						tmp.setIndex(grenades.Count);
						grenades.Add(tmp);
						break;
					case "Decoy":
						tmp.setPc(PropsClassify.Decoy);
						decoy = tmp;
						break;
					case "Radar":
						tmp.setPc(PropsClassify.Radar);
						radar = tmp;
						break;
					}
				}
				
				if("spriteName".Equals(nl.Name))
				{
					tmp.setSpriteName(nl.InnerText);
				}

				if("desc".Equals(nl.Name))
				{
					tmp.setDesc(nl.InnerText);
				}
				
				if("count".Equals(nl.Name))
				{
					// setCount builds its PlayerPrefs key from spriteName, so spriteName must
					// appear before count in the element. Passing true only seeds the stored value
					// when none exists yet.
					tmp.setCount(int.Parse(nl.InnerText),true);
				}

				// int.Parse throws FormatException on non-numeric text. That aborts the
				// constructor.
				if("price".Equals(nl.Name))
				{
					tmp.setPrice(int.Parse(nl.InnerText));
				}

				if("power".Equals(nl.Name))
				{
					tmp.setPower(int.Parse(nl.InnerText));
				}
				if("resistance".Equals(nl.Name))
				{
					tmp.setResistance(int.Parse(nl.InnerText));
				}
			}
		}
	}
	
	
	ArrayList allProps = new ArrayList();
	ArrayList gloves = new ArrayList();
	ArrayList armors = new ArrayList();
	ArrayList grenades = new ArrayList();
	/// <summary>
	/// These default objects give getMedical, getDecoy and getRadar something to return when the
	/// XML lacks that category.
	/// </summary>
	PropR medical = new PropR();
	PropR decoy = new PropR();
	PropR radar = new PropR();
	
	public void SetDecoyPref(GameObject go)
	{
		decoy.setPref(go);
	}

}
