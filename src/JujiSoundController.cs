/*
 * The sniper gunman's sounds: its shot and its reload (the "JujiShootSound"/"JujiClipSound"
 * messages of GangsterSniperQ), through one AudioSource added at Start.
 */
using UnityEngine;

public class JujiSoundController : MonoBehaviour
{
	private AudioSource audio;

	private void Start()
	{
		audio = gameObject.AddComponent("AudioSource") as AudioSource;
		audio.loop = false;
		audio.playOnAwake = false;
		audio.volume = 1f;
		audio.rolloffMode = AudioRolloffMode.Linear;
	}

	public void JujiShootSound()
	{
		if (GameR.bSound)
		{
			audio.clip = GamePlayR.gameSoundResPlay.ak47Shoot[0];
			audio.Play();
		}
	}

	public void JujiClipSound()
	{
		if (GameR.bSound)
		{
			audio.clip = GamePlayR.gameSoundResPlay.ak37Clipout;
			audio.Play();
		}
	}
}
