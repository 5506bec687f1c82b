/*
 * Holds one weapon's settings from data and its saved progress. Ammo, unlock state, clips and
 * level are kept in PreviewLabs PlayerPrefs under a fixed prefix plus spriteName. Each persisting
 * setter has two modes: with binit true it writes only when no saved value exists, and otherwise
 * it overwrites both the field and the stored value and flushes. initWeapon then loads every saved
 * value into the fields, so it must run after the data defaults are written.
 */
using UnityEngine;
using PreviewLabs;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

public class WeaponR:Object {
	
	/// <summary>
	/// spriteName is appended to each prefix, so two weapons with the same spriteName share saved
	/// state.
	/// </summary>
	public const string WeaponBullet="W.bullet";
	public const string WeaponAttackPower="W.attackPower";
	public const string WeaponActive="W.active";
	public const string WeaponClips="W.clips";
	public const string WeaponLV="W.LV";
	
	public float FRATES;
	public float RELOAD;
	public int LV;
	public string name;
	public string spriteName;
	public string name_1;
	public bool bSniper;
	
	public float initAttackPower;
    /// <summary>
    /// Scales the stored base by level as base + LV/5 * base. For example, base 40 at LV 2 gives 40
    /// + 0.4*40 = 56. The setter stores the base, not the scaled value.
    /// </summary>
    public float attackPower
    {
        get {
			return attackPower2+(((float)LV) / 5.0f) * attackPower2;
		}
		set{
			attackPower2 = value;
		}
    }
	
	public int bulletsPerClip;
	
	public int clipPrice;
	
	public int priceTmp;
	/// <summary>
	/// Keeps value minus 6789 in priceTmp and adds 6789 back on read: setting 1000 stores -5789 and
	/// returns 1000.
	/// </summary>
	public int price
	{
		get{
				return priceTmp+6789;
			}
		set{//加解密
			priceTmp = (value-6789); 
		}
	}
	
	public int rmb = 0;//billing pay price

	public float shootingInterval;
	
	public int bullets;

	/// <summary>
	/// Base behind attackPower, filled by initWeapon from saved data or from initAttackPower.
	/// </summary>
	private float attackPower2;
	
	public bool active;
	public int clips;

	public GameObject pref;
	
	public int PurchaseId { get; set; }

    public float PurchasePrice { get; set; }

	public string getName() {
		return name;
	}
	
	public void setName(string name) {
		this.name = name;
	}

	public string getSpriteName() {
		return spriteName;
	}
	
	public void setSpriteName(string spriteName) {
		this.spriteName = spriteName;
	}

	public string getname_1() {
		return name_1;
	}
	
	public void setname_1(string name_1) {
		this.name_1 = name_1;
	}

	public int getBullets() {
		return bullets;
	}
	public void setBullets(int bullets,bool binit) {
		// In init mode an existing saved value is kept and the field is not touched; initWeapon
		// fills it later.
		if(binit){
			if(!PlayerPrefs.HasKey(WeaponBullet+spriteName)){
				this.bullets = bullets;
				PlayerPrefs.SetInt(WeaponBullet+spriteName, bullets);
				PlayerPrefs.Flush();
			}
			return;
		}
		this.bullets = bullets;
		PlayerPrefs.SetInt(WeaponBullet+spriteName, bullets);
		PlayerPrefs.Flush();
	}

	public int getBulletsPerClip() {
		return bulletsPerClip;
	}
	public void setBulletsPerClip(int bulletsPerClip) {
		this.bulletsPerClip = bulletsPerClip;
	}

	public float getInitAttackPower() {
		return initAttackPower;
	}
	public void setInitAttackPower(float initAttackPower) {
		this.initAttackPower = initAttackPower;
	}

	public int getClipPrice() {
		return clipPrice;
	}
	public void setClipPrice(int clipPrice) {
		this.clipPrice = clipPrice;
	}

	public int getPrice() {
		return price;
	}
	public void setPrice(int price) {
		this.price = price;
	}
	
	public bool isActive() {
		return active;
	}
	public void setActive(bool active,bool binit) {
		if(binit){
			if(!PlayerPrefs.HasKey(WeaponActive+spriteName)){
				this.active = active;
				PlayerPrefs.SetBool(WeaponActive+spriteName, active);
				PlayerPrefs.Flush();
			}
			return;
		}
		Debug.Log (WeaponActive + spriteName + active);
		this.active = active;
		PlayerPrefs.SetBool(WeaponActive+spriteName, active);
		PlayerPrefs.Flush();
	}
	//这个武器有几个弹匣
	public int getClips() {
		return clips;
	}
	public void setClips(int clips,bool binit) {
		if(binit){
				if(!PlayerPrefs.HasKey(WeaponClips+spriteName)){
					this.clips = clips;
					PlayerPrefs.SetInt(WeaponClips+spriteName, clips);
					PlayerPrefs.Flush();
				}
			return;
		}
		this.clips = clips;
		PlayerPrefs.SetInt(WeaponClips+spriteName, clips);
		PlayerPrefs.Flush();
	}

	public float getFRATES() {
		return FRATES;
	}
	public void setFRATES(float fRATES) {
		FRATES = fRATES;
	}

	public float getRELOAD() {
		return RELOAD;
	}
	public void setRELOAD(float rELOAD) {
		RELOAD = rELOAD;
	}
	
	public int getLV(){
		return LV;
	}
	
	public void setLV(int lV,bool binit){
		if(binit){
			if(!PlayerPrefs.HasKey(WeaponLV+spriteName)){
				
				LV=lV;
				PlayerPrefs.SetInt(WeaponLV+spriteName, lV);
				PlayerPrefs.Flush();
			}
			return;
		}
		LV=lV;
		PlayerPrefs.SetInt(WeaponLV+spriteName, lV);
		PlayerPrefs.Flush();
	}
	
	public GameObject getPref(){
		return pref;
	}
	public void setPref(GameObject go){
		pref = go;
	}
	
	public void SetShootingInterval(float si){
		shootingInterval = si;
	}

	public void SetRmb(int rb){
		rmb = rb;
	}
	
	//买原价的20%
	public int UpgradeToLvNeedCoins(){
		// The cast truncates toward zero: price 999 gives 199.8, which becomes 199.
		return (int)(price*0.2f);
	}
	
	public void initWeapon(){
		bullets = PlayerPrefs.GetInt(WeaponBullet+spriteName, 0);
		attackPower2 = PlayerPrefs.GetFloat(WeaponAttackPower+spriteName, 0);
		// A saved attack power of zero or below, including the default 0 when nothing is saved,
		// falls back to initAttackPower from data.
		if(attackPower2<=0){
			attackPower2=initAttackPower;
		}
		// Keys not written yet read as false or 0.
		active = PlayerPrefs.GetBool(WeaponActive+spriteName, false);
		clips = PlayerPrefs.GetInt(WeaponClips+spriteName, 0);
		LV = PlayerPrefs.GetInt(WeaponLV+spriteName, 0);
	}
}
