/*
 * Hides its enemies at Start and shows them when ActivateObject is called by name. Both steps
 * check only the first array entry.
 */
using UnityEngine;

public class MonsterItemTrap : MonoBehaviour {
	public GameObject[] npcsToTrigger;
	// Use this for initialization
	void Start () {
		if(npcsToTrigger[0]){
			foreach(GameObject go in npcsToTrigger)
			{
				go.SetActive (false);
				
			}
		}
	}
	
	void ActivateObject(){//让敌人出现
		if(npcsToTrigger[0]){
			foreach(GameObject go in npcsToTrigger)
			{
				go.SetActive (true);
				
			}
		}

	}
	
}
