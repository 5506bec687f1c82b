/*
 * Zombie mode, in the map scene: spawns the zombies of the chosen level, which march on the
 * crystal at destroyObjPos, and keeps the kill count and the crystal's health.
 */
using UnityEngine;

public class ZombieQModeManager : MonoBehaviour {

	public static ZombieQModeManager zombieQModeManager;

	public static int curSelectLevel = 1;
	public static int killedCount;
	public static int headshots;
	public static float playTime;
	public static int zombiesCount;
	public static int mediumBossCount;
	public static int bossCount;
	public static float fullCrystalBlood = 1000f;
	public static float crystalBlood = 1000f;
	public static GameObject destroyObjPos;

	void Awake () {
		zombieQModeManager = this;
	}

	public void CreateQZombies () {
	}

	public void CheckQZombies () {
	}
}
