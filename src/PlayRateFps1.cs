/*
 * Handles the rate-the-game dialog: Start publishes this instance in a static field, and the
 * button handler either hides the dialog and restores the game state or opens rating.
 */
using UnityEngine;

public class PlayRateFps1 : MonoBehaviour {
	
	public static PlayRateFps1 playRateScript;
	public GameObject playRateFps1;
	private GameState preState;
	// Use this for initialization
	void Start () {

		playRateScript = this;
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void ShowPlayRate()
	{
		preState = GameR.gameState;
		playRateFps1.SetActive (true);
	}

		

	public void PlayRateBtnResponse()
	{
		// The pressed button is identified by the name stored in BtnClick.btnname, not by a
		// parameter; other names are ignored.
		string BtnName = BtnClick.btnname;
		switch (BtnName) {
		case "Close":
			GameR.SetGameState (preState);
			playRateFps1.SetActive (false);
			break;
		
		case "Rate":
			U3dCallAndroid.rateGame();
			break;
		}
	}

 }
