/*
 * On a label tagged "SetLanguage": shows the Chinese or English text of its key (the key, or the
 * object's name when the key is empty) from GameR's language tables.
 */
using UnityEngine;

public class MultipleLanguages : MonoBehaviour {

	public string key;

	public void setlanguage (bool chinese) {
		string k = string.IsNullOrEmpty (key) ? gameObject.name : key;
		string text;
		if ((chinese ? GameR.MultipleLanguagesChinese : GameR.MultipleLanguagesEnglish).TryGetValue (k, out text))
			GetComponent<UILabel> ().text = text;
	}
}
