/*
 * Elite mode, in the map scene: sends waves of gangsters and zombies and keeps the kill count.
 */
using UnityEngine;

public class EliteQModeManager : MonoBehaviour {

	public static EliteQModeManager eliteQModeManager;

	public static int killedCount;
	public static int headshots;
	public static float playTime;

	//敌匪和僵尸预设, 出生点在子物体 Map1..Map5 下
	public GameObject gangster;
	public GameObject[] zombies;

	private int wave;
	private int waveCount;
	private int waveKilled;
	private int checkedHeadshots;

	void Awake () {
		eliteQModeManager = this;
	}

	public void CreateQGAndZ () {
		killedCount = 0;
		headshots = 0;
		checkedHeadshots = 0;
		GangsterQModeManager.killedCount = 0;
		GangsterQModeManager.headshots = 0;
		playTime = Time.time;
		wave = 0;
		NextWave ();
	}

	// A wave of getZORGCount(wave) enemies, gangsters and zombies in turn.
	private void NextWave () {
		wave++;
		waveKilled = 0;
		waveCount = NumericalEliteModeManager.getZORGCount (wave);
		Transform points = transform.FindChild ("Map" + GameR.mapManager.GetCurMapIndex ());
		for (int i = 0; i < waveCount; i++) {
			Transform pos = points.GetChild (i % points.childCount);
			if (i % 2 == 0) {
				GameObject g = Instantiate (gangster, pos.position, pos.rotation) as GameObject;
				g.tag = "Gangsters";
				g.SetActive (true);
				Terrorist t = g.GetComponent<Terrorist> ();
				t.SetGType (Random.Range (0, 2) == 0 ? GType.GT47 : GType.GTM4);
				NumericalFactory.EquipZombieEliteModeNumerical (t, false, wave, i + 1);
			} else {
				GameObject z = Instantiate (zombies[Random.Range (0, zombies.Length)], pos.position, pos.rotation) as GameObject;
				z.tag = "Zombie";
				z.SetActive (true);
				ZombieQ zombie = z.GetComponent<ZombieQ> ();
				zombie.SetZType (ZType.Zombie1);
				zombie.SetZmb (ZMB.Zombie);
				zombie.SetBlood (NumericalEliteModeManager.geHp ());
				zombie.SetAttackforce (NumericalEliteModeManager.getAtk (i + 1, wave));
				zombie.SetDefense (1);
				zombie.SetHitPlayRandom (NumericalEliteModeManager.getHitRateZombie ());
				zombie.SetRoleAi (GangsterQModeManager.ai);
				NumericalFactory.EquipZombieEliteModeNumerical (zombie, true, wave, i + 1);
			}
		}
		QDT.qdt.showWave ("" + wave);
	}

	// Called after each kill: the kill's reward (more for a headshot), and the next wave once this one is down.
	public void CheckQAndC () {
		int coins;
		if (headshots > checkedHeadshots)
			coins = NumericalEliteModeManager.rewardCoinsHeadShot (wave);
		else
			coins = NumericalEliteModeManager.rewardCoins (wave);
		checkedHeadshots = headshots;
		GameManagerR.rewardCoins += coins;
		QDT.qdt.ShowCoins (coins);

		waveKilled++;
		if (waveKilled >= waveCount)
			NextWave ();
	}
}
