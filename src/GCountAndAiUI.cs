/*
 * Holds the static instance of the count and AI settings panel and hides the panel at start.
 * ShowQAiCountSetting only acts on false: it hides the panel, and true leaves the panel as it is.
 */
using LitJson;
using UnityEngine;
using Led;

public class GCountAndAiUI : MonoBehaviour {
	
	public static GCountAndAiUI gCountAndAiUI;
	public GameObject settingGCAIUI;
	public UILabel eCount;
	public UISlider eAiSlider;
	public TweenScale ts;
	private GameState preState;
	
	// Use this for initialization
	void Start () {
		settingGCAIUI.SetActive(false);
		gCountAndAiUI = this;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void ResponseShowQAiCountSettingBtn()
	{

	}
	
	public void ShowQAiCountSetting(bool bShow)
	{
		if (!bShow)
		{
			settingGCAIUI.SetActive(false);
		}
	}
	
}
