/*
 * The loading progress bar shown while the next scene loads.
 */
using UnityEngine;

public class ProgressUI : MonoBehaviour {

	public static ProgressUI progressUIScript;

	public UISlider slider;

	void Awake () {
		progressUIScript = this;
	}

	/// <summary>
	/// Unity holds progress at 0.9 until activation is allowed, so the 0.9 check is what ends the
	/// load; each OnGUI call past it schedules another CompleteSlider, and all of them set the same
	/// flag.
	/// </summary>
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

	public void ShowProgressUI () {
		// Entering PROGRESS is what lets OnGUI start reading GameR.async.
		GameR.SetGameState(GameState.PROGRESS);
		slider.gameObject.SetActive(true);
	}
}
