/*
 * Beside a hostage: while the player stands at it, QDT's rescue bar fills, and leaving stops it.
 * QDT sends Rescued up to the hostage when the bar is full; the bar then closes for good.
 */
using UnityEngine;

public class HostageTrigger : MonoBehaviour {

	public float range = 1.5f;

	private Transform player;
	private bool bInside;
	private bool bRescued;

	void Start () {
		player = GameObject.FindGameObjectWithTag ("Player").transform;
	}

	void Update () {
		if (bRescued || GameR.gameState != GameState.GAMEPLAY)
			return;
		bool inside = ToolsR.Distance2Pos (transform.position, player.position) <= range;
		if (inside != bInside) {
			bInside = inside;
			HostageRescueModeManager.rescueingHostag = inside;
			QDT.qdt.ShowRescueHostage (inside, transform);
		}
	}

	void Rescued () {
		if (bRescued)
			return;
		bRescued = true;
		QDT.qdt.ShowRescueHostage (false, transform);
	}
}
