/*
 * A bomb of the bomb mode: while the player stands in its trigger, QDT's defuse bar fills, and leaving
 * stops it. QDT sends Breaked when the bar is full; the bomb then counts as defused.
 */
using UnityEngine;

public class BombTrigger : MonoBehaviour {

	private bool bBreaked;

	void OnTriggerEnter (Collider other) {
		Near (other, true);
	}

	void OnTriggerExit (Collider other) {
		Near (other, false);
	}

	void Near (Collider other, bool inside) {
		if (bBreaked || other.gameObject.tag != "Player")
			return;
		BreakBombModeManager.breakingBomb = inside;
		QDT.qdt.ShowBreakBomb (inside, transform);
	}

	void Breaked () {
		if (bBreaked)
			return;
		bBreaked = true;
		QDT.qdt.ShowBreakBomb (false, transform);
		BreakBombModeManager.breakBombModeManager.BombBreaked ();
	}
}
