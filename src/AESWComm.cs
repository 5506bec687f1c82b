/*
 * The tab container of the attribute, equipment, shop and weapon panels.
 */
using UnityEngine;

public class AESWComm : MonoBehaviour {

	public static AESWComm aeswComm;

	void Awake () {
		aeswComm = this;
	}

	public void ShowAESWComm (bool bShow) {
	}

	public void ShowWeapon (QWPType qwpType) {
	}

	public void ShowCommBtn (string btnName) {
	}
}
