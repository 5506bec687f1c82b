/*
 * Watches the defended crystal's health every frame. The first time it drops below zero, the game
 * is ended as a loss, the player's health is set to zero and the game-over screen is shown.
 * Otherwise, any change in health updates sliderValue with the fraction of full health that
 * remains.
 */
using UnityEngine;
public class TargetCamera : MonoBehaviour {
	public static float sliderValue;
	//旋转速度
	private float  rotationSpeed = 30 ;
	private float  preBlood;
	private bool bLive=true;
	
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () { 
			
		// bLive makes the game-over steps run only once.
		if(ZombieQModeManager.crystalBlood<0 && bLive){
			bLive=false;
			
			GameR.gameManager.SetbGameOver(true);
			
			PlayerRManager.player.setBlood(0);
			
			GameR.gameManager.SetbWin(false);

			OverUI.overUIScript.ShowGameOver(1);
			
			
		}else if(ZombieQModeManager.crystalBlood!=preBlood){
			sliderValue=ZombieQModeManager.crystalBlood/ZombieQModeManager.fullCrystalBlood;
			preBlood=ZombieQModeManager.crystalBlood;
		}
	}
}
