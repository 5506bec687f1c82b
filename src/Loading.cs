/*
 * Shows a loading overlay that saves the game state, switches to LOADING and hides itself after
 * five seconds, which restores the state and reopens the menu. HideLoadingDeleay cancels that
 * timer and hides the overlay after half a second instead.
 */
using UnityEngine;

public class Loading : MonoBehaviour {
	
	public GameObject loadObj;
	public static Loading loadScript;
	GameState preState;
	
	void Awake () {
		loadScript = this;
	}
	
	void Update () {
	}
	
	public void ShowLoading(bool bShow){
		if(bShow){
			preState=GameR.gameState;
			GameR.gameState=GameState.LOADING;
			
			loadObj.SetActive(true);
			
			this.Invoke("HideLoading",5);
		}else{
			
			GameR.gameState=preState;
			loadObj.SetActive(false);
		}
		
	}
	
	public void HideLoading(){
		ShowLoading(false);
		Menu.menuScript.ShowMenu(true);
	}
	
	private void HideLDeleay(){
		ShowLoading(false);
		Menu.menuScript.ShowMenu(true);
	}
	
	public void HideLoadingDeleay(){
		CancelInvoke("HideLoading");
		Invoke("HideLDeleay",0.5f);
		
	}
	
}
