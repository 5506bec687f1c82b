/*
 * The loading progress bar shown while the next scene loads.
 */
using UnityEngine;

public class ProgressUI : MonoBehaviour {

	public static ProgressUI progressUIScript;

	void Awake () {
		progressUIScript = this;
	}

	public void ShowProgressUI () {
	}
}
