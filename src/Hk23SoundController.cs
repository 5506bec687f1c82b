/*
 * Plays one weapon's shot, reload and bolt-pull clips, set in the Inspector, through an
 * AudioSource it adds in Awake. Reload is a chain: clipout at once, clipin 1.1 s later, clipin2
 * 2.2 s after the start, each step skipped if GameR.bSound is off.
 */
using UnityEngine;

public class Hk23SoundController : MonoBehaviour
{
	public AudioClip Shoot;

	private AudioSource audio;

	public AudioClip clipin;

	public AudioClip clipin2;

	public AudioClip clipout;

	public AudioClip boltpull;

	private void Awake()
	{
		audio = gameObject.AddComponent("AudioSource") as AudioSource;
		audio.loop = false;
		audio.playOnAwake = false;
		audio.clip = Shoot;
		audio.volume = 1f;
	}

	private void Update()
	{
	}

	public void ShootSound()
	{
		if (GameR.bSound)
		{
			// Reassigning the clip cuts off any sound still playing.
			audio.clip = Shoot;
			audio.Play();
		}
	}

	public void ClipSound()
	{
		if (GameR.bSound)
		{
			audio.clip = clipout;
			audio.Play();
			Invoke("ClipInSound", 1.1f);
		}
	}

	public void ClipInSound()
	{
		if (GameR.bSound)
		{
			audio.clip = clipin;
			audio.Play();
			Invoke("ClipInSound2", 1.1f);
		}
	}

	public void ClipInSound2()
	{
		if (GameR.bSound)
		{
			audio.clip = clipin2;
			audio.Play();
		}
	}

	public void BoltpullSound()
	{
		if (GameR.bSound)
		{
			audio.clip = boltpull;
			audio.Play();
		}
	}
}
