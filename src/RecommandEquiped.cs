/*
 * The panel of recommended weapons and equipment shown before the map is picked. Showing it sets
 * RECOMMANDEQUIPED, so the next Begin goes on to the map.
 */
using UnityEngine;

public class RecommandEquiped : MonoBehaviour {

	public static RecommandEquiped recommandEquipedScript;
	public GameObject recommandEquipedUI;

	void Awake () {
		recommandEquipedScript = this;
	}

	void Start () {
		recommandEquipedUI.SetActive(false);
	}

	public void ShowRecommandEquiped (bool bShow) {
		if(bShow){
			recommandEquipedUI.SetActive(true);
			GameR.SetGameState(GameState.RECOMMANDEQUIPED);
		}else{
			recommandEquipedUI.SetActive(false);
		}
	}
}
