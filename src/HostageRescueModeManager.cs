/*
 * Hostage rescue mode, in the map scene: spawns the gangsters and hostages of the chosen level,
 * and keeps the kills, the rescued hostages and the time limit.
 */
using UnityEngine;

public class HostageRescueModeManager : MonoBehaviour {

	public static HostageRescueModeManager hostageRescueModeManager;

	/// <summary>
	/// Stays 1 until a level is chosen; the Numerical lookups read it.
	/// </summary>
	public static int curSelectLevel = 1;
	public static int killedCount;
	public static int headshots;
	public static int gangstersCount;
	public static int needRescueHostageCount;
	public static int hasRescueHostageCount;
	public static float playTime;
	public static int timeLimit;
	/// <summary>
	/// Raised by HostageTrigger while the player stands by a hostage; lowered on each rescue and at
	/// each new match.
	/// </summary>
	public static bool rescueingHostag;
	/// <summary>
	/// Fixed at 50 here and handed to rewardCoins as the AI strength.
	/// </summary>
	public static int ai = 50;

	public GameObject gangsterPref;
	/// <summary>
	/// Points are reused in turn when there are more units than points: with 3 points and 5
	/// gangsters they take points 0, 1, 2, 0, 1.
	/// </summary>
	public Transform[] gangsterPoints;
	public GameObject hostagePref;
	public Transform[] hostagePoints;

	void Awake () {
		hostageRescueModeManager = this;
	}

	/// <summary>
	/// Resets every counter before spawning, since the statics outlive the previous match.
	/// </summary>
	public void CreateQGangsters () {
		killedCount = 0;
		headshots = 0;
		hasRescueHostageCount = 0;
		rescueingHostag = false;
		// Cleared so a new list is built from this match's hostages rather than kept from the last
		// one.
		TerroristForResuedHostage.hostageObjs = null;
		gangstersCount = NumericalHostageRescueModeManager.getGangstersCount (curSelectLevel);
		needRescueHostageCount = NumericalHostageRescueModeManager.getNeedRescueHostageCount (curSelectLevel);
		timeLimit = NumericalHostageRescueModeManager.getTimeLimit (curSelectLevel);
		playTime = Time.time;

		for (int i = 0; i < needRescueHostageCount; i++) {
			Transform point = hostagePoints[i % hostagePoints.Length];
			Instantiate (hostagePref, point.position, point.rotation);
		}
		for (int i = 0; i < gangstersCount; i++) {
			Transform point = gangsterPoints[i % gangsterPoints.Length];
			GameObject g = Instantiate (gangsterPref, point.position, point.rotation) as GameObject;
			Terrorist t = g.GetComponent<Terrorist> ();
			t.SetGType (Random.Range (0, 2) == 0 ? GType.GT47 : GType.GTM4);
			// Set after the stats are equipped, so the gangsters start by heading for the hostages
			// instead of idling.
			NumericalFactory.EquipZombieNumerical (t, false);
			// They make for the hostages.
			t.roleState = RoleState.SeekHostage;
		}
		// The timer starts only after every unit is placed.
		PlayUI.playUIScript.StartShowTime ();
	}

	public void CheckQGangsters () {
		// Reward is recomputed from the running totals; only the gain since the last call is
		// shown, e.g. 30 then 45 shows +15.
		int coins = NumericalHostageRescueModeManager.rewardCoins (killedCount, headshots, ai);
		QDT.qdt.ShowCoins (coins - GameManagerR.rewardCoins);
		GameManagerR.rewardCoins = coins;
		PlayUI.playUIScript.updatePlayData ();
		CheckWin ();
	}

	public void CheckHostage () {
		hasRescueHostageCount++;
		rescueingHostag = false;
		PlayUI.playUIScript.updatePlayData ();
		CheckWin ();
	}

	// Won once every hostage is rescued and every gangster is dead.
	void CheckWin () {
		// The bGameOver check keeps the last kill and the last rescue from both declaring the win.
		if (!GameR.gameManager.bGameOver && hasRescueHostageCount >= needRescueHostageCount && killedCount >= gangstersCount) {
			GameR.gameManager.bGameOver = true;
			GameR.gameManager.bWin = true;
			OverUI.overUIScript.ShowGameOver (0);
		}
	}
}
