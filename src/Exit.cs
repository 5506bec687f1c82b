/*
 * Runs the exit and rate popup. ShowExit(true, ...) replays its scale tween, saves the game state
 * and sets EXIT, and ShowExit(false, ...) restores the saved state and hides the popup.
 * ResponseExitBtn maps button strings to closing, rating, quitting through an Android Java class,
 * or opening store pages for two other games.
 */
using UnityEngine;

public class Exit : MonoBehaviour
{
	public GameObject exitObj;
	private GameState preState;
	
	public static Exit exitScript;
	
	public GameObject rate;
	public GameObject exit;
	public TweenScale ts;
	// Use this for initialization
	void Start ()
	{
		exitObj.SetActive(false);
		exitScript = this;

	}
	
	// Update is called once per frame
	void Update ()
	{

	}
	
	public void ShowExit(bool bShow,bool bExit)
	{
		if(bShow)
		{
			// Resetting before PlayForward makes the pop-in animation start from its first frame
			// every time.
			ts.ResetToBeginning();
			ts.PlayForward();
			preState = GameR.gameState;
			GameR.gameState = GameState.EXIT;
			exitObj.SetActive(true);
			
			// When bExit is true the exit part is shown; when false both the rate and exit
			// children are hidden.
			if(bExit)
			{
				exit.SetActive(true);
			}
			else
			{
				rate.SetActive(false);
				exit.SetActive(false);
			}
			
		}
		else
		{
			// Restores the state saved by the last show, assigning gameState directly rather than
			// through SetGameState.
			GameR.gameState = preState;
			exitObj.SetActive(false);
		}
	}
	
	//response exit button
	public void ResponseExitBtn(string btnStr)
	{
		switch(btnStr)
		{
			case "Close":
				ShowExit(false,true);
				break;
			case "Rate":
				
				U3dCallAndroid.rateGame();
				break;
			case "Exit":
				// Calls the static quitGame on the named Java class; AndroidJavaClass works only
				// on Android.
				AndroidJavaClass jc = new AndroidJavaClass("com.was.m.RewardManager");
				jc.CallStatic("quitGame");
				break;
			case "Game1":
				U3dCallAndroid.OpenDownload("com.gs.gunshoot");
				break;
			case "Game2":
				U3dCallAndroid.OpenDownload("com.deadstrike.ds");
				break;
			
			default:
				break;
		}
	}

}
