/*
 * An alternate exit popup. ShowExit saves the game state, sets EXIT and shows the panel. OnClick
 * dispatches on the pressed button's GameObject name, restores the saved state on Close, and plays
 * the click sound for every press.
 */
using UnityEngine;

public class ExitFps1 : MonoBehaviour
{
	public static ExitFps1 exitScript;
	public GameObject exitFps1;
	private GameState preState;
	
	// Use this for initialization
	void Start ()
	{
		exitScript = this;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public void OnClick()
	{
		GameObject go = UIButton.current.gameObject;
		Debug.Log(go.name);
		// Names not listed here fall through and only play the click sound.
		switch(go.name)
		{
			case "Exit":
				//exit game
				AndroidJavaClass jc = new AndroidJavaClass("com.was.m.RewardManager");
				jc.CallStatic("quitGame");
				break;
			case "Rate":
				U3dCallAndroid.rateGame();
				break;
			case "Close":
				exitFps1.SetActive(false);
				GameR.SetGameState(preState);
				break;
		}
		
		GameSoundResR.gameSoundRes.ButtonClick();
	}
	
	public void ShowExit()
	{
		preState = GameR.gameState;
		GameR.gameState = GameState.EXIT;
		exitFps1.SetActive(true);
	}
}
