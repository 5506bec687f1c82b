using UnityEngine;

// Very simple example class used to open URLs
// NOTE: Add an instance of this to any object's OnClick() event.
//	It will read the URL from the UILabel clicked and launch it in the browser
// This component also illustrates what makes UILabel so special.
// It's not an actual hyperlink -- it's just a text label. UILabel.GetUrlAtPosition() figures out
// which substring is underneath the mouse, and returns it. So any label can become a hyperlink.

public class OpenURLOnClick : MonoBehaviour
{
	void OnClick ()
	{
		UILabel lbl = GetComponent<UILabel>();

		if (lbl != null)
		{
			// Figure out which URL was clicked
			string url = lbl.GetUrlAtPosition(UICamera.lastWorldPosition);

			// If an URL was found, open it
			if (!string.IsNullOrEmpty(url))
				Application.OpenURL(url);
		}
	}
}
