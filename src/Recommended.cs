/*
 * The sniper store's panel of recommended weapons, opened before a level is played. Opening it
 * moves the first-run guide onto it; a purchase made meanwhile refreshes it while it stays open.
 */
using UnityEngine;

public class Recommended : MonoBehaviour {

	public static Recommended instance;

	public GameObject Recommend;
	public Store store;

	void Awake () {
		instance = this;
	}

	void Start () {
		Recommend.SetActive(false);
	}

	public void ShowRecommend (bool bRefresh) {
		if(!bRefresh&&PlayerPrefs.GetInt("isguideover",0)==0){
			store.guideinlevel.SetActive(false);
			store.guideinrecommend.SetActive(true);
		}
		Recommend.SetActive(true);
	}
}
