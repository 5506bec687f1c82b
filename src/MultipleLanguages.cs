/*
 * On a label tagged "SetLanguage": shows the Chinese or English text of its key (the key, or the
 * object's name when the key is empty) from GameR's language tables. A label that was hidden while
 * the language changed takes up GameR's current language when it is shown again.
 */
using UnityEngine;

public class MultipleLanguages : MonoBehaviour {

	public string key;

	void OnEnable () {
		setlanguage (GameR.Instance.ischineseinUI2);
	}

	public void setlanguage (bool chinese) {
		string k = string.IsNullOrEmpty (key) ? gameObject.name : key;
		string text;
		if ((chinese ? GameR.MultipleLanguagesChinese : GameR.MultipleLanguagesEnglish).TryGetValue (k, out text))
			GetComponent<UILabel> ().text = text;
	}
}
