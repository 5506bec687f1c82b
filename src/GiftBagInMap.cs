/*
 * The gift bags that slide by on the map page; a drag longer than min_x shows the next one, and
 * every slideInterval seconds the next one slides in on its own. Bags already bought stay hidden.
 */
using UnityEngine;

public class GiftBagInMap : MonoBehaviour {

	public static GiftBagInMap instance;

	public float min_x = 50f;

	public float slideInterval = 5f;

	private float slideTime;

	private ShowGiftBag[] bags;

	private int cur;

	void Awake () {
		instance = this;
		bags = gameObject.GetComponentsInChildren<ShowGiftBag>(true);
	}

	void Start () {
		Showgift();
	}

	void Update () {
		slideTime += Time.deltaTime;
		if (slideTime >= slideInterval && bags.Length > 0)
			ShowAndHide(bags[cur].id);
	}

	public void settime (float time) {
		slideTime = time;
	}

	public void ShowAndHide (int id) {
		for (int i = 0; i < bags.Length; i++) {
			if (bags[i].id == id)
				cur = i;
		}
		Show(cur + 1);
	}

	public void Showgift () {
		Show(cur);
	}

	// Shows the first bag not yet bought, from index from on, and hides the others.
	void Show (int from) {
		slideTime = 0;
		for (int i = 0; i < bags.Length; i++)
			bags[i].gameObject.SetActive(false);
		for (int i = 0; i < bags.Length; i++) {
			cur = (from + i) % bags.Length;
			if (!Bought(bags[cur].id)) {
				bags[cur].gameObject.SetActive(true);
				return;
			}
		}
	}

	// As in Store.ShowRandomBtn: bag 4 is bought with weapon 3 or 2, bag 9 with weapon 5.
	bool Bought (int id) {
		if (id == 4)
			return GameR.weaponManager.GetWeapon(3).active || GameR.weaponManager.GetWeapon(2).active;
		if (id == 9)
			return GameR.weaponManager.GetWeapon(5).active;
		return false;
	}
}
