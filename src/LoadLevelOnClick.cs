/*
 * When NGUI sends OnClick, loads the named scene synchronously; a null or empty name does nothing.
 */
using UnityEngine;

/// <summary>
/// Simple script showing how to open another scene when something gets clicked on.
/// </summary>

[AddComponentMenu("NGUI/Examples/Load Level On Click")]
public class LoadLevelOnClick : MonoBehaviour
{
	public string levelName;
	
	void OnClick ()
	{
		if (!string.IsNullOrEmpty(levelName)) Application.LoadLevel(levelName);
	}
}
