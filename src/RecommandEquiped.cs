/*
 * The panel of recommended weapons and equipment shown before the map is picked.
 */
using UnityEngine;

public class RecommandEquiped : MonoBehaviour {

	public static RecommandEquiped recommandEquipedScript;

	void Awake () {
		recommandEquipedScript = this;
	}

	public void ShowRecommandEquiped (bool bShow) {
	}
}
