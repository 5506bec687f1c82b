/*
 * On an NGUI button: stores the pressed button's name before the button's handler runs. While
 * enableClick is off the name is cleared, and clicks come back 0.3 s later.
 */
using UnityEngine;

public class BtnClick : MonoBehaviour {

	public static string btnname = string.Empty;
	public static bool enableClick = true;

	void Update () {
		if (!enableClick && !IsInvoking ("EnableClick"))
			Invoke ("EnableClick", 0.3f);
	}

	void EnableClick () {
		enableClick = true;
	}

	public void OnClick () {
		btnname = enableClick ? gameObject.name : string.Empty;
	}
}
