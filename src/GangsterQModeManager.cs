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

	void Awake () {
		gangsterQModeManager = this;
	}

	public void CreateQGangsters () {
	}

	public void CheckQGangsters () {
	}
}
