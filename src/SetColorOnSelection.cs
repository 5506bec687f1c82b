/*
 * Tints the attached widget with the colour named by the popup list's current selection; any name
 * other than the seven listed leaves the colour as it was.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Examples/Set Color on Selection")]
[RequireComponent(typeof(UIWidget))]
[ExecuteInEditMode]
public class SetColorOnSelection : MonoBehaviour
{
	UIWidget mWidget;

	public void SetSpriteBySelection ()
	{
		// UIPopupList.current is only set while a popup list raises its change callback, so a call
		// from anywhere else does nothing.
		if (UIPopupList.current == null) return;
		if (mWidget == null) mWidget = GetComponent<UIWidget>();

		string color = UIPopupList.current.value;

		switch (color)
		{
			case "White": mWidget.color = Color.white; break;
			case "Red": mWidget.color = Color.red; break;
			case "Green": mWidget.color = Color.green; break;
			case "Blue": mWidget.color = Color.blue; break;
			case "Yellow": mWidget.color = Color.yellow; break;
			case "Cyan": mWidget.color = Color.cyan; break;
			case "Magenta": mWidget.color = Color.magenta; break;
		}
	}
}
