/*
 * Shows a message in a panel that fades in over one second and fades out after a delay. The same
 * text is ignored until the fade-out has finished.
 */
using UnityEngine;

public class ShowMessage : MonoBehaviour
{
	private bool bShow = false;
	private float showTime = 4;
	private float startTime = 0;
	public UILabel guiText;
	public GameObject msgPanel;
	public TweenAlpha[] ta;
	
	public static ShowMessage msg;
	private string oldMsg;

	void Awake ()
	{
		msg = this;
	}

	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public void showMsg(string msg)
	{
		Debug.Log(msg);
		if(msg.Equals(oldMsg)){
			Debug.LogWarning("wwww");
			return;
		}
		guiText.text = msg;
		oldMsg = msg;
		bShow = true;
		startTime = Time.time;
		msgPanel.SetActive(true);
		for(int i=0;i<ta.Length;i++)
		{
			ta[i].duration = 1;
			ta[i].Play();
		}
		// 4 minus 3.05 starts the fade-out 0.95 seconds after the fade-in begins.
		Invoke("PlayAlphaBack",showTime - (0.95f + 2.1f));
	}
	
	public void HideMsg()
	{
		bShow = false;
		guiText.text = string.Empty;
		msgPanel.SetActive(false);
	}
	
	public void PlayAlphaBack()
	{
		for(int i=0;i<ta.Length;i++)
		{
			ta[i].duration = 1;
			ta[i].PlayReverse();
		}
		// Cleared 1.1 seconds later, just after the 1-second fade ends, so the same message can
		// show again.
		Invoke("jjkk",1.1f);
	}
	
	public void jjkk()
	{
		oldMsg = string.Empty;
	}
}
