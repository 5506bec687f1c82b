/*
 * Sniper mode, in the map scene: spawns the gangsters of the chosen level (1 until LevelS chooses
 * one; other modes place the player by it too) and keeps the kills and the time limit.
 */
using UnityEngine;

public class GangsterManagerS : MonoBehaviour {

	public static GangsterManagerS gangsterManagerScript;

	public static int curSelectLevel = 1;
	public static int gCountKilled_DefaultMode;
	public static int gCountOneLevel_DefaultMode;
	public static int headshots;
	public static float playTime;
	public static int timeLimit;

	// The gangster prefab, and per map (1 to 5) the holder whose children are the gangsters' places.
	public GameObject gangster;
	public Transform[] gangsterPoses;

	private int ai;

	void Awake () {
		gangsterManagerScript = this;
	}

	public void makeGangsters () {
		gCountKilled_DefaultMode = 0;
		headshots = 0;
		playTime = Time.time;
		timeLimit = 60;
		// Higher levels bring more gangsters, and better shots.
		ai = Mathf.Min (100, curSelectLevel * 5);

		Transform poses = gangsterPoses[GameR.mapManager.GetCurMapIndex () - 1];
		gCountOneLevel_DefaultMode = Mathf.Min (poses.childCount, 1 + curSelectLevel / 3);
		for (int i = 0; i < gCountOneLevel_DefaultMode; i++) {
			Transform pos = poses.GetChild ((curSelectLevel - 1 + i) % poses.childCount);
			GameObject go = Instantiate (gangster, pos.position, pos.rotation) as GameObject;
			go.tag = "Gangsters";
			GangsterQ g = go.GetComponent<GangsterQ> ();
			g.SetBlood (NumericalSniperModeManager.geHp ());
			g.SetAttackforce (NumericalSniperModeManager.getAtk ());
			g.SetDefense (NumericalSniperModeManager.getDefense ());
			g.SetAttackTimeInterval (NumericalSniperModeManager.getAttackTimeInterval ());
			g.SetRoleAi (ai);
			g.SetHitPlayRandom (NumericalSniperModeManager.getHitRate (ai));
		}
		PlayUI.playUIScript.StartShowTime ();
	}

	// After each kill: the reward so far, and the win once every gangster of the level is down.
	public void CheckGangsters () {
		int coins = NumericalSniperModeManager.rewardCoins (gCountKilled_DefaultMode, headshots, ai);
		QDT.qdt.ShowCoins (coins - GameManagerR.rewardCoins);
		GameManagerR.rewardCoins = coins;
		if (gCountKilled_DefaultMode >= gCountOneLevel_DefaultMode) {
			GameR.gameManager.bGameOver = true;
			GameR.gameManager.bWin = true;
			OverUI.overUIScript.ShowGameOver (0);
		}
	}
}
