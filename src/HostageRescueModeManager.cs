/*
 * Hostage rescue mode, in the map scene: spawns the gangsters and hostages of the chosen level,
 * and keeps the kills, the rescued hostages and the time limit.
 */
using UnityEngine;

public class HostageRescueModeManager : MonoBehaviour {

	public static HostageRescueModeManager hostageRescueModeManager;

	public static int curSelectLevel = 1;
	public static int killedCount;
	public static int headshots;
	public static int gangstersCount;
	public static int needRescueHostageCount;
	public static int hasRescueHostageCount;
	public static float playTime;
	public static int timeLimit;
	public static bool rescueingHostag;
	public static int ai = 50;

	void Awake () {
		hostageRescueModeManager = this;
	}

	public void CreateQGangsters () {
	}

	public void CheckQGangsters () {
	}

	public void CheckHostage () {
	}
}
