/*
 * Creates the game prefab only when no object tagged GamePlay exists yet, so it is not duplicated,
 * then counts one more play.
 */
using UnityEngine;

public class LoadGame : MonoBehaviour {
	
	public Transform game;
	
	void Start () {
		
		GameObject gp=GameObject.FindGameObjectWithTag("GamePlay");
		if(gp==null){
			MonoBehaviour.Instantiate(game,game.position,game.rotation);
		}
		
		GameR.PlayNum++;
		Debug.Log(GameR.PlayNum);
	}
	
	void Update () {
	}
	
}
