/*
 * Settings pop-up that toggles GameR.bSound and edits GameR's look sensitivity. ShowSetting
 * remembers the current game state before switching to SETTING, and OK returns to that state.
 */
using UnityEngine;

public class SettingUI : MonoBehaviour
{
	public static SettingUI settingUIScript;
	public GameObject settingUI;
	public GameObject soundOn;
	public GameObject soundOff;
	public UISlider sensitivity;
	private GameState preState;
	public TweenScale ts;
	void Start ()
	{
		settingUIScript = this;
		settingUI.SetActive(false);
	}
	
	void Update ()
	{
	}
	
	public void SettingBtnResponse(){	
		string btnName = BtnClick.btnname;		
		// Each button is named for the icon that was showing, so pressing the off icon turns sound
		// on.
		if("MOff".Equals(btnName)){			
			soundOn.SetActive(true);
			soundOff.SetActive(false);
			GameR.bSound = true;
		}else if("MOn".Equals(btnName)){
			soundOn.SetActive(false);
			soundOff.SetActive(true);
			GameR.bSound = false;		
		}else if("OK".Equals(btnName)){
			// The slider shows sensitivity minus 0.1, so a stored 0.35 appears as 0.25 and is
			// written back as 0.35.
			GameR.SetSensitivityValue(sensitivity.value + 0.1f);
			settingUI.SetActive(false);
			GameR.SetGameState(preState);
		}
	}
	
	public void ShowSetting(){
		ts.ResetToBeginning();
		ts.PlayForward();
		preState = GameR.gameState;
		settingUI.SetActive(true);
		GameR.SetGameState(GameState.SETTING);
		sensitivity.value=GameR.sensitivityValue - 0.1f;
		if(GameR.bSound){
			soundOff.SetActive(false);
			soundOn.SetActive(true);
		}
		else{
			soundOff.SetActive(true);
			soundOn.SetActive(false);
		}
	}
}
