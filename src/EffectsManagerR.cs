/*
 * Plays the hit and death effects of a match, on the "Games" object of the map scenes: each spawns
 * GameResR's effect prefab at the point (green blood in zombie mode, red otherwise).
 */
using UnityEngine;

public class EffectsManagerR : MonoBehaviour {

	public void PlayBloodOutEffect (Vector3 pos) {
		if (GameR.modeManager.curMode == GameMode.ZombieMode) {
			Instantiate (GamePlayR.gameRes.bloodOutEffectGreen, pos, Quaternion.identity);
		} else {
			Instantiate (GamePlayR.gameRes.bloodOutEffectRed, pos, Quaternion.identity);
		}
	}

	public void PlayHitWallEffect (Vector3 pos) {
		Instantiate (GamePlayR.gameRes.hitWallEffect, pos, Quaternion.identity);
	}

	public void PlayZombieDieExplosion (Vector3 pos) {
		Instantiate (GamePlayR.gameRes.zombieDieExplosion, pos, Quaternion.identity);
	}
}
