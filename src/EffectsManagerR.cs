/*
 * Plays the hit and death effects of a match, on the "Games" object of the map scenes.
 */
using UnityEngine;

public class EffectsManagerR : MonoBehaviour {

	public void PlayBloodOutEffect (Vector3 pos) {
	}

	public void PlayHitWallEffect (Vector3 pos) {
	}

	public void PlayZombieDieExplosion (Vector3 pos) {
	}
}
