/*
 * Elite mode, in the map scene: sends waves of gangsters and zombies and keeps the kill count.
 */
using UnityEngine;

public class EliteQModeManager : MonoBehaviour {

	public static EliteQModeManager eliteQModeManager;

	public static int killedCount;
	public static int headshots;
	public static float playTime;

	void Awake () {
		eliteQModeManager = this;
	}

	public void CreateQGAndZ () {
	}

	public void CheckQAndC () {
	}
}
