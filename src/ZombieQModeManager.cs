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

	// The prefabs of each kind, and per map (1 to 5) its crystal (inactive until zombie mode, as it
	// ends the match when its health is gone) and the holder whose children are the zombies' spawn points.
	public GameObject[] zombies;
	public GameObject[] mediumBosses;
	public GameObject[] bosses;
	public GameObject[] crystals;
	public Transform[] zombiePoses;

	private int wave;
	private int aliveCount;
	private int spawnedZombies;
	private int spawnedMediumBosses;
	private int spawnedBosses;

	void Awake () {
		zombieQModeManager = this;
	}

	public void CreateQZombies () {
		killedCount = 0;
		headshots = 0;
		playTime = Time.time;
		zombiesCount = NumericalZombieModeManager.getEnemyCountUnBoss (curSelectLevel);
		mediumBossCount = NumericalZombieModeManager.getEnemyCountMediumBoss (curSelectLevel);
		bossCount = NumericalZombieModeManager.getEnemyCountBoss (curSelectLevel);
		crystalBlood = fullCrystalBlood;
		destroyObjPos = crystals[GameR.mapManager.GetCurMapIndex () - 1];
		destroyObjPos.SetActive (true);
		wave = 0;
		spawnedZombies = spawnedMediumBosses = spawnedBosses = 0;
		CreateWave ();
	}

	// A wave of plain zombies until they are all out, then of medium bosses, then the bosses.
	void CreateWave () {
		wave++;
		if (spawnedZombies < zombiesCount) {
			int n = Mathf.Min (NumericalZombieModeManager.getZombieCount (wave, ZMB.Zombie, curSelectLevel), zombiesCount - spawnedZombies);
			spawnedZombies += n;
			CreateZombies (ZMB.Zombie, n);
		} else if (spawnedMediumBosses < mediumBossCount) {
			int n = Mathf.Min (NumericalZombieModeManager.getZombieCount (wave, ZMB.MediumBoss, curSelectLevel), mediumBossCount - spawnedMediumBosses);
			spawnedMediumBosses += n;
			CreateZombies (ZMB.MediumBoss, n);
		} else if (spawnedBosses < bossCount) {
			int n = Mathf.Min (NumericalZombieModeManager.getZombieCount (wave, ZMB.Boss, curSelectLevel), bossCount - spawnedBosses);
			spawnedBosses += n;
			QDT.qdt.ShowWarning ();
			CreateZombies (ZMB.Boss, n);
		}
	}

	void CreateZombies (ZMB zmb, int n) {
		GameObject prefab;
		ZType zType;
		switch (zmb) {
		case ZMB.MediumBoss:
			prefab = mediumBosses[NumericalZombieModeManager.getMediumBoss (curSelectLevel, mediumBosses.Length)];
			zType = ZType.Zombie2;
			break;
		case ZMB.Boss:
			prefab = bosses[NumericalZombieModeManager.getBoss (curSelectLevel, bosses.Length)];
			zType = ZType.Boss;
			break;
		default:
			prefab = zombies[NumericalZombieModeManager.getZombieType (curSelectLevel, zombies.Length)];
			zType = ZType.Zombie1;
			break;
		}
		Transform poses = zombiePoses[GameR.mapManager.GetCurMapIndex () - 1];
		for (int i = 0; i < n; i++) {
			Transform pos = poses.GetChild (i % poses.childCount);
			GameObject go = Instantiate (prefab, pos.position, pos.rotation) as GameObject;
			go.tag = "Zombie";
			ZombieQ z = go.GetComponent<ZombieQ> ();
			z.SetZType (zType);
			z.SetZmb (zmb);
			z.SetBlood (NumericalZombieModeManager.getHp (curSelectLevel, zmb));
			z.SetAttackforce (NumericalZombieModeManager.getAtk (curSelectLevel, zmb));
			z.SetDefense (1);
			z.SetHitPlayRandom (NumericalZombieModeManager.getHitRate ());
			z.SetRoleAi (50);
			z.SetRoarTime (1, 4);
			// They make for the crystal (or the egg, while one is out).
			z.roleState = RoleState.FindingDestroyObj;
		}
		aliveCount = n;
	}

	// After each kill: the reward so far, the next wave once this one is down, and the win once
	// every zombie of the level is.
	public void CheckQZombies () {
		int coins = NumericalZombieModeManager.rewardCoins (killedCount);
		QDT.qdt.ShowCoins (coins - GameManagerR.rewardCoins);
		GameManagerR.rewardCoins = coins;
		if (killedCount >= zombiesCount + mediumBossCount + bossCount) {
			GameR.gameManager.bGameOver = true;
			GameR.gameManager.bWin = true;
			OverUI.overUIScript.ShowGameOver (0);
		} else if (--aliveCount <= 0) {
			CreateWave ();
		}
	}
}
