/*
 * Holds the sound switch and the look sensitivity in memory and moves them to and from PreviewLabs
 * PlayerPrefs under fixed keys; initSetting loads both, and saveSetting writes both and flushes.
 */
using UnityEngine;

public class SettingR
{
	public const string SettingRSound = "S.sound";
	public const string SettingRSensitivity = "S.sensitivity";
	public bool sound = false;
	public float sensitivityValue;	//sensitivity

	public bool isSound ()
	{
		return this.sound;
	}

	public void setSound (bool sound)
	{
		this.sound = sound;
	}

	public float getSensitivityValue ()
	{
		return this.sensitivityValue;
	}

	public void setSensitivityValue (float sensitivityValue)
	{
		this.sensitivityValue = sensitivityValue;
	}
	
	public void saveSetting()
	{
		PreviewLabs.PlayerPrefs.SetBool(SettingRSound,sound);
		PreviewLabs.PlayerPrefs.SetFloat(SettingRSensitivity,sensitivityValue);
		PreviewLabs.PlayerPrefs.Flush();	//save immeadiately
	}
	
	public void initSetting()
	{
		// Keys that were never saved give sound on and a sensitivity of 0.35.
		sound = PreviewLabs.PlayerPrefs.GetBool(SettingRSound,true);
		sensitivityValue = PreviewLabs.PlayerPrefs.GetFloat(SettingRSensitivity,0.35f);
	}
}
