/*
 * Keeps game-mode progress: which paid modes are unlocked, levels and star ratings per map, the
 * zombie level that unlocks maps, and the current mode. Progress lives in PreviewLabs PlayerPrefs
 * under keys made of a prefix plus the map's name and, for stars, the level. Every per-map call
 * needs GameR.mapManager to return a map for the index. The constructor loads the unlock flags,
 * and CreateModeRoles later spawns enemies for whichever mode setCurMode chose last.
 */
using UnityEngine;

public class ModeManagerR {

	public const string ModeActive = "mode.active";
	public const string ZombieModeLevel = "ZombieModeLevel";
	public const string ZombieModeStars = "ZombieModeStars";

	public const string BombBreakModeLevel = "BombBreakModeLevel";
	public const string HostageRescueModeLevel = "HostageRescueModeLevel";
	public const string SniperModeLevel = "SniperModeLevel";
	public const string BombBreakModeStars = "BombBreakModeStars";
	public const string HostageRescueModeStars = "HostageRescueModeStars";
	public const string SniperModeStars = "SniperModeLevelStars";

	public GameMode curMode	=	GameMode.SniperMode;
	private bool sniperModeActive;
	private bool knifeModeActive;
	/// <summary>
	/// Holds the zombie level minus 8943; only the zombieModeLevel property should touch it.
	/// </summary>
	private int zombieModeLeveltmp		=		1; // for proguard

	//-----------------get & set-----------------

	public int zombieModeLevel{ 
		get { return zombieModeLeveltmp +8943;} 
		set { zombieModeLeveltmp = value -8943;} 
	}

	public ModeManagerR(){

		initMode();
	}

	public void setCurMode(GameMode gm)
	{
		this.curMode = gm;
	}

	public GameMode getCurMode(){
		return curMode;
	}

	/// <summary>
	/// Only Knife and Sniper modes have a price; every other mode costs 0.
	/// </summary>
	public int getModePrice(GameMode gm)
	{
		switch (gm)
		{
		case GameMode.KnifeMode:
			return 20000;
		case GameMode.SniperMode:
			return 18000;
		default:
			return 0;
		}
	}

	public bool getModeActive(GameMode gm)
	{
		// Reads the flags cached by initMode, not the stored prefs.
		switch (gm)
		{
		case GameMode.KnifeMode:
			return this.knifeModeActive;
		case GameMode.SniperMode:
			return this.sniperModeActive;
		default:
			return false;
		}
	}

	public void setModeActive(GameMode gm)
	{
		switch (gm)
		{
		case GameMode.KnifeMode:
			knifeModeActive = true;
			break;
		case GameMode.SniperMode:
			sniperModeActive = true;
			break;
		default:
			break;
		}
		// Joining the enum to the string uses its name, which gives keys such as
		// mode.activeKnifeMode. The flag is stored even for modes that have no cached field, and
		// Flush writes it at once.
		PreviewLabs.PlayerPrefs.SetBool(ModeActive + gm, true);
		PreviewLabs.PlayerPrefs.Flush();
	}

	/// <summary>
	/// Unlocks maps 1 to 4 at zombie levels 10, 20, 30 and 40; for example, level 25 activates maps
	/// 1 and 2. Maps are only ever activated here, never turned off.
	/// </summary>
	public void SetZombieModeLevel(int zml){
		this.zombieModeLevel = zml;
		PreviewLabs.PlayerPrefs.SetInt(ZombieModeLevel , zml);
		PreviewLabs.PlayerPrefs.Flush ();
		if (zombieModeLevel >= 10) {
			MapR map = GameR.mapManager.GetMapByIndex(1);
			if(!map.active){
				map.setActive(true);
			}
		}
		if (zombieModeLevel >= 20) {
			MapR map = GameR.mapManager.GetMapByIndex(2);
			if(!map.active){
				map.setActive(true);
			}
		}
		if (zombieModeLevel >= 30) {
			MapR map = GameR.mapManager.GetMapByIndex(3);
			if(!map.active){
				map.setActive(true);
			}
		}
		if (zombieModeLevel >= 40) {
			MapR map = GameR.mapManager.GetMapByIndex(4);
			if(!map.active){
				map.setActive(true);
			}
		}

	}

	/// <summary>
	/// Only BreakBomb and HostageRescue are saved, and other modes are ignored. The key joins
	/// prefix, map name and level, so a map named Dust at level 3 gives BombBreakModeStarsDust3.
	/// </summary>
	public void setStars(GameMode gameMode,int mapIndex , int level, int stars)
	{

		switch(gameMode)
		{
			case GameMode.BreakBomb:
				PreviewLabs.PlayerPrefs.SetInt(BombBreakModeStars + GameR.mapManager.GetMapByIndex(mapIndex).name + level , stars);
				PreviewLabs.PlayerPrefs.Flush();
				break;
			case GameMode.HostageRescue:
				PreviewLabs.PlayerPrefs.SetInt(HostageRescueModeStars + GameR.mapManager.GetMapByIndex(mapIndex).name +level , stars);
				PreviewLabs.PlayerPrefs.Flush();
				break;
		}
	}

	/// <summary>
	/// Returns 0 for unrated levels and for every mode other than BreakBomb and HostageRescue.
	/// </summary>
	public int getStars(GameMode gameMode,int mapIndex , int level)
	{
		switch(gameMode)
		{

			case GameMode.BreakBomb:
				return PreviewLabs.PlayerPrefs.GetInt(BombBreakModeStars + GameR.mapManager.GetMapByIndex(mapIndex).name +level , 0);
			case GameMode.HostageRescue:
				return PreviewLabs.PlayerPrefs.GetInt(HostageRescueModeStars + GameR.mapManager.GetMapByIndex(mapIndex).name +level , 0);
		}
		return 0;
	}

	public void initMode()
	{
		knifeModeActive = PreviewLabs.PlayerPrefs.GetBool(ModeActive + GameMode.KnifeMode, false);
		sniperModeActive = PreviewLabs.PlayerPrefs.GetBool(ModeActive + GameMode.SniperMode, false);
		zombieModeLevel = PreviewLabs.PlayerPrefs.GetInt(ZombieModeLevel, 1);
	}

	/// <summary>
	/// The level getters return 1 when nothing is saved for the map.
	/// </summary>
	public int getBombBreakModeLevel(int mapindex)
	{
		return PreviewLabs.PlayerPrefs.GetInt(BombBreakModeLevel + GameR.mapManager.GetMapByIndex(mapindex).name , 1);
	}

	public int getSniperModeLevel(int mapindex)
	{
		return PreviewLabs.PlayerPrefs.GetInt (SniperModeLevel + GameR.mapManager.GetMapByIndex(mapindex).name, 1);
	}

	public void setBombBreakModeLevel(int mapindex, int level)
	{
		PreviewLabs.PlayerPrefs.SetInt(BombBreakModeLevel + GameR.mapManager.GetMapByIndex(mapindex).name, level);
	}

	public int getHostageRescueModeLevel(int mapindex)
	{
		return PreviewLabs.PlayerPrefs.GetInt(HostageRescueModeLevel + GameR.mapManager.GetMapByIndex(mapindex).name , 1);
	}

	public void setHostageRescueModeLevel(int mapindex, int level)
	{
		PreviewLabs.PlayerPrefs.SetInt(HostageRescueModeLevel+ GameR.mapManager.GetMapByIndex(mapindex).name, level);
	}

	public void setSniperModeLevel(int mapindex, int level)
	{
		PreviewLabs.PlayerPrefs.SetInt(SniperModeLevel + GameR.mapManager.GetMapByIndex(mapindex).name, level);
	}

	/// <summary>
	/// Chooses a spawner by curMode through each mode's static manager, so setCurMode must be
	/// called first and those statics must already be assigned. MixedMode and unlisted modes spawn
	/// nothing.
	/// </summary>
	public void CreateModeRoles()
	{
		switch (curMode)
		{
		case GameMode.MixedMode:
			break;
		case GameMode.ZombieMode:
			ZombieQModeManager.zombieQModeManager.CreateQZombies();
			break;
		case GameMode.CompetitiveMode:
			GangsterQModeManager.gangsterQModeManager.CreateQGangsters();
			break;
		case GameMode.KnifeMode:
			// Knife mode equips the current sub-gun, then spawns the same gangsters as competitive
			// mode.
			PlayerRManager.player.setCurSelectedGun(GameR.weaponManager.getCurSelectedSubGun());
			GangsterQModeManager.gangsterQModeManager.CreateQGangsters();
			break;
		case GameMode.EliteMode:
			EliteQModeManager.eliteQModeManager.CreateQGAndZ();
			break;
		case GameMode.HostageRescue:
			HostageRescueModeManager.hostageRescueModeManager.CreateQGangsters();
			break;
		case GameMode.BreakBomb:
			BreakBombModeManager.breakBombModeManager.CreateQGangsters();
			break;
		case GameMode.SniperMode:
			GangsterManagerS.gangsterManagerScript.makeGangsters();
			break;
		default:
			break;
		}

	}
}
