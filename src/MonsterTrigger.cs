/*
 * Hides its enemies at Start. The first Player-tagged collider to enter shows them and destroys
 * this trigger object, so the spawn happens once.
 */
using UnityEngine;

public class MonsterTrigger : MonoBehaviour {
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
	
	void OnTriggerEnter(Collider col){
		if(col.gameObject.tag	==	"Player"){
		if(npcsToTrigger[0]){
			foreach(GameObject go in npcsToTrigger)
			{
				go.SetActive (true);
				
			}
			Destroy(this.transform.gameObject);
		}
		}
	}
}
