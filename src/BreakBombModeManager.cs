/*
 * Bomb defusal mode, in the map scene: spawns the gangsters and bombs of the chosen level, and
 * keeps the kills, the defused bombs and the time limit.
 */
using UnityEngine;

public class BreakBombModeManager : MonoBehaviour {

	public static BreakBombModeManager breakBombModeManager;

	public static int curSelectLevel = 1;
	public static int killedCount;
	public static int headshots;
	public static int gangstersCount;
	public static int needBreakBombCount;
	public static int hasBreakedBombCount;
	public static float playTime;
	public static int timeLimit;
	public static bool breakingBomb;
	public static int ai = 50;

	public GameObject gangsterPref;
	public Transform[] gangsterPoints;
	public GameObject bombPref;
	public Transform[] bombPoints;

	void Awake () {
		breakBombModeManager = this;
	}

	/// <summary>
	/// Resets the static counters before reading the level's numbers, so a new round never inherits
	/// the previous round's kills or defused bombs; playTime stores the start time.
	/// </summary>
	public void CreateQGangsters () {
		killedCount = 0;
		headshots = 0;
		hasBreakedBombCount = 0;
		breakingBomb = false;
		gangstersCount = NumericalBreakBombModeManager.getGangstersCount (curSelectLevel);
		needBreakBombCount = NumericalBreakBombModeManager.getNeedBreakBombCount (curSelectLevel);
		timeLimit = NumericalBreakBombModeManager.getTimeLimit (curSelectLevel);
		playTime = Time.time;

		for (int i = 0; i < gangstersCount; i++) {
			// Spawn points are reused in turn: with 3 points, gangster 4 (i = 3) stands at point
			// 0.
			Transform point = gangsterPoints[i % gangsterPoints.Length];
			GameObject g = Instantiate (gangsterPref, point.position, point.rotation) as GameObject;
			Terrorist t = g.GetComponent<Terrorist> ();
			// Random.Range with integers excludes the upper bound, so each gangster gets GT47 or
			// GTM4 with an even chance.
			t.SetGType (Random.Range (0, 2) == 0 ? GType.GT47 : GType.GTM4);
			NumericalFactory.EquipZombieNumerical (t, false);
		}
		for (int i = 0; i < needBreakBombCount; i++) {
			Transform point = bombPoints[i % bombPoints.Length];
			Instantiate (bombPref, point.position, point.rotation);
		}
		PlayUI.playUIScript.StartShowTime ();
	}

	public void CheckQGangsters () {
		// rewardCoins returns the round's running total, so the popup shows only the gain since
		// the last call: a total going from 30 to 50 shows 20.
		int coins = NumericalBreakBombModeManager.rewardCoins (killedCount, headshots, ai);
		QDT.qdt.ShowCoins (coins - GameManagerR.rewardCoins);
		GameManagerR.rewardCoins = coins;
		PlayUI.playUIScript.updatePlayData ();
		CheckWin ();
	}

	// A bomb's defuse bar is full.
	public void BombBreaked () {
		hasBreakedBombCount++;
		// The bar is full, so the player is no longer defusing this bomb.
		breakingBomb = false;
		PlayUI.playUIScript.updatePlayData ();
		CheckWin ();
	}

	// Won once every bomb is defused and every gangster is dead.
	void CheckWin () {
		// Checking and then setting bGameOver lets the game over screen open only once, even when
		// later kills or bombs call CheckWin again.
		if (!GameR.gameManager.bGameOver && hasBreakedBombCount >= needBreakBombCount && killedCount >= gangstersCount) {
			GameR.gameManager.bGameOver = true;
			GameR.gameManager.bWin = true;
			OverUI.overUIScript.ShowGameOver (0);
		}
	}
}
