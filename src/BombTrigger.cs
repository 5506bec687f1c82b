/*
 * A bomb of the bomb mode: while the player stands at it, QDT's defuse bar fills, and leaving
 * stops it. QDT sends Breaked when the bar is full; the bomb then counts as defused.
 */
using UnityEngine;

public class BombTrigger : MonoBehaviour {

	public float range = 1.5f;

	private Transform player;
	private bool bInside;
	private bool bBreaked;

	void Start () {
		player = GameObject.FindGameObjectWithTag ("Player").transform;
	}

	void Update () {
		if (bBreaked || GameR.gameState != GameState.GAMEPLAY)
			return;
		bool inside = ToolsR.Distance2Pos (transform.position, player.position) <= range;
		if (inside != bInside) {
			bInside = inside;
			BreakBombModeManager.breakingBomb = inside;
			QDT.qdt.ShowBreakBomb (inside, transform);
		}
	}

	void Breaked () {
		if (bBreaked)
			return;
		bBreaked = true;
		QDT.qdt.ShowBreakBomb (false, transform);
		BreakBombModeManager.breakBombModeManager.BombBreaked ();
	}
}
