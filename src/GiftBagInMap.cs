/*
 * The gift bags that slide by on the map page; a drag longer than min_x shows the next one.
 */
using UnityEngine;

public class GiftBagInMap : MonoBehaviour {

	public static GiftBagInMap instance;

	public float min_x = 50f;

	private float slideTime;

	void Awake () {
		instance = this;
	}

	public void settime (float time) {
		slideTime = time;
	}

	public void ShowAndHide (int id) {
	}

	public void Showgift () {
	}
}
