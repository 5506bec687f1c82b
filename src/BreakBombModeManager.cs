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

	void Awake () {
		breakBombModeManager = this;
	}

	public void CreateQGangsters () {
	}

	public void CheckQGangsters () {
	}
}
