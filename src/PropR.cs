/*
 * Holds one item's definition and its live state. count and damage are stored in
 * PreviewLabs.PlayerPrefs under a fixed prefix plus spriteName, so items that share a spriteName
 * also share saved values. With binit true, setCount and setDamage only seed a missing key.
 * initProp reads both values back into the fields.
 */
using UnityEngine;

public class PropR
{
	public PropsClassify	pc;
	public string 			name;
	public string			spriteName;
	public string 			desc;
	/// <summary>
	/// This is the item's position within its category list. PropManagerR compares it with the
	/// current selections.
	/// </summary>
	public int				index;
    public int				count;
    public int              pricetmp;
    /// <summary>
    /// The value is stored in pricetmp with a constant offset. For example, setting 100 stores
    /// -5556, and the getter adds the offset back to return 100. Writing pricetmp directly is
    /// therefore not the same as setting price.
    /// </summary>
    public int				price {
        get
        {
            return pricetmp + 5656;
        }
        set
        {
            pricetmp = value-5656;
        }
    }
	public int				power;
	public int				damage;
	public int				resistance;
	public GameObject		pref;
	
	public const string			PropDamage = "P.damage";
	public const string			PropCount = "P.count";

	
	public PropsClassify getPc()
	{
		return pc;
	}
	public void setPc(PropsClassify pc)
	{
		this.pc = pc;
	}
	public string getSpriteName()
	{
		return spriteName;
	}
	public void setSpriteName(string spriteName)
	{
		this.spriteName = spriteName;
	}
	public string getName()
	{
		return name;
	}
	public void setName(string name)
	{
		this.name = name;
	}
	public string getDesc()
	{
		return desc;
	}
	public void setDesc(string desc)
	{
		this.desc = desc;
	}
	public int getCount()
	{
		return count;
	}
	/// <summary>
	/// A negative count is clamped to 0. With binit true and a key already stored, neither the
	/// field nor storage changes. With binit false, both are updated and flushed at once.
	/// </summary>
	public void setCount(int  count,bool binit)
	{
		if(count<0)
		{
			count = 0;
		}
		if(binit)
		{
			if(!PreviewLabs.PlayerPrefs.HasKey(PropCount+spriteName))
			{
				this.count = count;
				PreviewLabs.PlayerPrefs.SetInt(PropCount+spriteName, count);
		        PreviewLabs.PlayerPrefs.Flush();
			}
		}
		else
		{
			this.count = count;
			PreviewLabs.PlayerPrefs.SetInt(PropCount+spriteName, count);
		    PreviewLabs.PlayerPrefs.Flush();
		}
	}
	public int getPrice()
	{
		return price;
	}
	public void setPrice(int price)
	{
		this.price = price;
	}
	public int getPower()
	{
		return power;
	}
	public void setPower(int power)
	{
		this.power = power;
	}
	public int getDamage()
	{
		return damage;
	}
	/// <summary>
	/// Same seeding rule as setCount, but without the clamp on negative values.
	/// </summary>
	public void setDamage(int damage,bool binit)
	{
		if(binit)
		{
			if(!PreviewLabs.PlayerPrefs.HasKey(PropDamage+spriteName))
			{
				this.damage = damage;
				PreviewLabs.PlayerPrefs.SetInt(PropDamage+spriteName, damage);
		        PreviewLabs.PlayerPrefs.Flush();
			}
		}
		else
		{
			this.damage = damage;
			PreviewLabs.PlayerPrefs.SetInt(PropDamage+spriteName, damage);
		    PreviewLabs.PlayerPrefs.Flush();
		}
	}
	public int getResistance()
	{
		return resistance;
	}
	public void setResistance(int resistance)
	{
		this.resistance = resistance;
	}
	
	public GameObject getPref()
	{
		return pref;
	}
	
	public void setPref(GameObject go)
	{
		pref = go;
	}
	
	public void setIndex(int index)
	{
		this.index = index;
	}
	
	/// <summary>
	/// Overwrites both fields from PlayerPrefs, and a missing key yields 0. spriteName must already
	/// be set, or a different key is read.
	/// </summary>
	public void initProp()
	{
		damage = PreviewLabs.PlayerPrefs.GetInt(PropDamage+spriteName,0);
		count = PreviewLabs.PlayerPrefs.GetInt(PropCount+spriteName,0);
	}
}
