/*
 * Beside a hostage: while the player stands in its trigger, QDT's rescue bar fills, and leaving stops
 * it. QDT sends Rescued up to the hostage when the bar is full; the bar then closes for good.
 */
using UnityEngine;

public class HostageTrigger : MonoBehaviour {

	private bool bRescued;

	void OnTriggerEnter (Collider other) {
		Near (other, true);
	}

	void OnTriggerExit (Collider other) {
		Near (other, false);
	}

	void Near (Collider other, bool inside) {
		if (bRescued || other.gameObject.tag != "Player")
			return;
		HostageRescueModeManager.rescueingHostag = inside;
		QDT.qdt.ShowRescueHostage (inside, transform);
	}

	void Rescued () {
		if (bRescued)
			return;
		bRescued = true;
		QDT.qdt.ShowRescueHostage (false, transform);
	}
}
