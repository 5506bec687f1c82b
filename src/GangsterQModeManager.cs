/*
 * Competitive and knife modes, in the map scene: spawns the gangsters and keeps the kill count.
 */
using UnityEngine;

public class GangsterQModeManager : MonoBehaviour {

	public static GangsterQModeManager gangsterQModeManager;

	public static int eCount = 5;
	public static int ai = 50;
	public static int gangstersCount = 50;
	public static int killedCount;
	public static int headshots;
	public static float playTime;

	//敌匪预设, 出生点在子物体 Map1..Map5 下
	public GameObject gangster;

	private int createdCount;

	void Awake () {
		gangsterQModeManager = this;
	}

	// eCount gangsters at once, each replaced when killed until gangstersCount have come.
	public void CreateQGangsters () {
		killedCount = 0;
		headshots = 0;
		createdCount = 0;
		playTime = Time.time;
		for (int i = 0; i < eCount && i < gangstersCount; i++)
			CreateQGangster ();
	}

	private void CreateQGangster () {
		Transform points = transform.FindChild ("Map" + GameR.mapManager.GetCurMapIndex ());
		Transform pos = points.GetChild (createdCount % points.childCount);
		GameObject g = Instantiate (gangster, pos.position, pos.rotation) as GameObject;
		g.tag = "Gangsters";
		g.SetActive (true);
		Terrorist t = g.GetComponent<Terrorist> ();
		t.SetGType (Random.Range (0, 2) == 0 ? GType.GT47 : GType.GTM4);
		NumericalFactory.EquipZombieNumerical (t, false);
		createdCount++;
	}

	// Called after each gangster's death: the reward so far, a new gangster, and the win at gangstersCount kills.
	// In elite mode its gangsters' kills go on to the elite counters.
	public void CheckQGangsters () {
		if (GameR.modeManager.curMode == GameMode.EliteMode) {
			EliteQModeManager.killedCount += killedCount;
			EliteQModeManager.headshots += headshots;
			killedCount = 0;
			headshots = 0;
			EliteQModeManager.eliteQModeManager.CheckQAndC ();
			return;
		}

		int coins;
		if (GameR.modeManager.curMode == GameMode.KnifeMode)
			coins = NumericalKnifeModeManager.rewardCoins (killedCount, headshots, ai);
		else
			coins = NumericalCompetitiveModeManager.rewardCoins (killedCount, headshots, ai);
		QDT.qdt.ShowCoins (coins - GameManagerR.rewardCoins);
		GameManagerR.rewardCoins = coins;

		if (killedCount >= gangstersCount) {
			GameR.gameManager.bGameOver = true;
			GameR.gameManager.bWin = true;
			OverUI.overUIScript.ShowGameOver (0);
		} else if (createdCount < gangstersCount) {
			CreateQGangster ();
		}
	}
}
