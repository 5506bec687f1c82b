/*
 * Plays a weapon's shot and reload sounds on one AudioSource it adds at wake-up, each only while
 * GameR.bSound is set.
 */
using UnityEngine;

public class M4SoundController : MonoBehaviour
{
	public AudioClip Shoot;
	AudioSource audio;
	public AudioClip clipin;
	public AudioClip clipout;
	public AudioClip boltpull;

	void Awake ()
	{
		audio = gameObject.AddComponent ("AudioSource") as AudioSource;
		audio.loop = false;
		audio.playOnAwake = false;
		audio.clip = Shoot;
		audio.volume = 1;
	}

	void Update ()
	{

	}

	public void ShootSound ()
	{
		if (GameR.bSound) {

			audio.clip = Shoot;
			audio.Play();
		}
	}

	public void ClipSound()
	{
		if (GameR.bSound) {

			audio.clip = clipout;
			audio.Play();
			// Invoke chains the reload: clipin plays 0.25 s after clipout and boltpull at 0.85 s.
			// A shot in between replaces the clip on the shared source.
			Invoke("ClipInSound",0.25f);
		}
	}

	public void ClipInSound()
	{
		if (GameR.bSound) {

			audio.clip = clipin;
			audio.Play();
			Invoke("BoltpullSound",0.6f);
		}
	}

	public void BoltpullSound()
	{
		if (GameR.bSound) {

			audio.clip = boltpull;
			audio.Play();
		}
	}
}
