/*
 * The sniper store's panel of recommended weapons, opened before a level is played.
 */
using UnityEngine;

public class Recommended : MonoBehaviour {

	public static Recommended instance;

	public GameObject Recommend;
	public Store store;

	void Awake () {
		instance = this;
	}

	public void ShowRecommend (bool bRefresh) {
	}
}
