/*
 * Sets every child UITweener's duration from the current progress bar value: 2 s at 0, 1.25 s at
 * 0.5 and 0.5 s at 1.
 */
using UnityEngine;

public class Tutorial5 : MonoBehaviour 
{
	public void SetDurationToCurrentProgress()
	{
		UITweener[] col = GetComponentsInChildren<UITweener>();
		
		foreach (UITweener c in col)
		{
			c.duration = Mathf.Lerp(2.0f, 0.5f, UIProgressBar.current.value);
		}
	}
}
