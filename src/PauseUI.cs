using UnityEngine;
using System.Collections;
using GMGSDK;
using System;
#if UNITY_IOS
using IOSSDK;
#endif
public class PauseUI : MonoBehaviour {
	public GameObject qPause;
	
	private GameState preState;
	
	public UISlider sensitivity;
	public UISlider smoothSpeedSlider;
	public UILabel sensitivityValue;
	public UILabel smoothSpeedLabel;
	public TweenScale ts;
	public static PauseUI pauseUIScript;
	void Start () {

		pauseUIScript = this;

		qPause.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ShowQPause()
	{
		ts.ResetToBeginning();
		ts.PlayForward();
		Time.timeScale = 0;
		preState = GameR.gameState;
		GameR.SetGameState(GameState.PAUSE);

		sensitivity.value = GameR.sensitivityValue * 0.5f - 0.1f;
		sensitivityValue.text = string.Format ("{0:F}",GameR.sensitivityValue);

		smoothSpeedSlider.value = GameR.smoothSpeed * 0.5f - 0.1f;
		smoothSpeedLabel.text = string.Format ("{0:F}",GameR.smoothSpeed);

		qPause.SetActiveRecursively (true);

		slider.gameObject.SetActive (false);
	}

	public void SensitivityChange()
	{
		GameR.sensitivityValue = (sensitivity.value + 0.1f) * 2.0f;
		sensitivityValue.text = GameR.sensitivityValue.ToString ("0.00");
	}

	public void SmoothSpeedChange()
	{
		GameR.smoothSpeed = (smoothSpeedSlider.value + 0.1f) * 2.0f;
		smoothSpeedLabel.text = GameR.smoothSpeed.ToString ("0.00");
	}


	public static string LScene = "UI2";

	public UISlider slider;
	public void PauseBtnResponse()
	{
		switch (GameR.gameState) {
		case GameState.PROGRESS:
			return;
		}

		string BtnName = BtnClick.btnname;
		if ("Resume".Equals(BtnName))
		{
			Time.timeScale = 1.0f;
			qPause.SetActiveRecursively(false);

			GameR.SetSensitivityValue(GameR.sensitivityValue);
			GameR.SetSmoothSpeed(GameR.smoothSpeed);

			PlayUI.playUIScript.ShowPlay(true);
			QDT.qdt.hideShadyStart();
		}
		else if ("Exit".Equals(BtnName))
		{
			StatisticsTool.instance.quitGameLevels(GameR.mapManager.curMapIndex, GangsterManagerS.curSelectLevel);
			StartCoroutine(loadScene());
			ShowProgressUI();
			Time.timeScale = 1;
			GameR.gameManager.AddYDCount();

			if (PlayerPrefs.GetInt ("isguideover", 0) == 0) {
				PlayerPrefs.SetInt ("isguideover", -1);
			}

		}
		else if("More".Equals(BtnName))
		{//More application

			U3dCallAndroid.ShowMoreGames();
		}
		else if("GetFreeCoins".Equals(BtnName))
		{//Get 500 coins
			AdTool.ShowAdAndVideo(AdTool.AdShowType.VideoAd01,()=>{
				PlayerRManager.player.setCoins(PlayerRManager.player.coins + 500);
				ShowMessage.msg.showMsg(GameR.Instance.GetCharStr("congratulations"));
				PlayUI.playUIScript.updatePlayData();
			});
		}
		else if("vedioAddClicBtn".Equals(BtnName))
		{
			PlayUI.playUIScript.AddBulletClipObj.SetActive(false);
			pauseUIScript.ShowQPause();
			AdTool.ShowAdAndVideo(AdTool.AdShowType.VideoAd06,()=>{
				PlayerWeapons weapons = Camera.main.transform.GetComponent<CameraKick>().weaponObj.GetComponent<PlayerWeapons>();
				WeaponBehavior weaponBehavior = weapons.weaponOrder[GameR.weaponManager.getCurSelectedGun() + 1].GetComponent<WeaponBehavior>();
				weaponBehavior.ammo = 5;
			});
		}
		else if ("cancleAddClicBtn".Equals (BtnName)) {
			GangsterManagerS.timeLimit = PlayUI.playUIScript.residueTime - 1;
			GangsterManagerS.playTime = Time.time;
			PlayUI.playUIScript.AddBulletClipObj.SetActive(false);
			GameR.SetGameState(GameState.GAMEPLAY);
			PlayUI.playUIScript.StartShowTime();
		}
		else if("GetFreeCoins02".Equals(BtnName))
		{
			PlayUI.playUIScript.popup01.SetActive(false);
			pauseUIScript.ShowQPause();
			PlayUI.playUIScript.BuyBoomOrMe();
		}
		else if("NoBtn".Equals(BtnName))
		{
			GangsterManagerS.timeLimit = PlayUI.playUIScript.residueTime - 1;
			GangsterManagerS.playTime = Time.time;
			PlayUI.playUIScript.popup01.SetActive(false);
			GameR.SetGameState(GameState.GAMEPLAY);
			PlayUI.playUIScript.StartShowTime();
		}
	}
	
	IEnumerator loadScene()
	{
		GameR.async = Application.LoadLevelAsync(LScene);
		GameR.async.allowSceneActivation = false;
		yield return GameR.async;
	}
	

	void OnGUI () {
		if (GameR.gameState == GameState.PROGRESS) {
			slider.value = GameR.async.progress;

			if(GameR.async.progress >= 0.9f || GameR.async.isDone){
				Invoke("CompleteSlider", 0.1f);
				slider.value = 1;
			}
				
		}
	}
	public void CompleteSlider()
	{
		GameR.async.allowSceneActivation = true;
	}
	public void ShowProgressUI()
	{
		GameR.SetGameState(GameState.PROGRESS);
		slider.gameObject.SetActive(true);
	}

}
