/*
 * The decoy thrown by the player. While one is out (bHasEgg), zombies go for it at eggTran until
 * its liveTime runs out.
 */
using UnityEngine;

public class Egg : MonoBehaviour {

	public static bool bHasEgg;
	public static Transform eggTran;
	public static float liveTime;

	void Start () {
		bHasEgg = true;
		eggTran = transform;
	}

	void Update () {
		if (GameR.gameState == GameState.GAMEPLAY) {
			liveTime -= Time.deltaTime;
			if (liveTime <= 0)
				Destroy (gameObject);
		}
	}

	void OnDestroy () {
		bHasEgg = false;
		eggTran = null;
	}
}
