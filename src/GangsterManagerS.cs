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

	void Awake () {
		gangsterManagerScript = this;
	}

	public void makeGangsters () {
	}
}
