/*
 * Plays a weapon's shot and a five-step reload on one AudioSource it adds at wake-up, each sound
 * only while GameR.bSound is set.
 */
using UnityEngine;

public class M60gSoundController : MonoBehaviour
{
	public AudioClip Shoot;
	AudioSource audio;
	public AudioClip clipin;
	public AudioClip clipin2;
	public AudioClip clipin3;
	public AudioClip clipin4;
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
			// Reload timeline from ClipSound: clipout at 0 s, clipin at 1 s, clipin2 at 2 s,
			// clipin3 at 2.5 s, clipin4 at 3 s.
			Invoke("ClipInSound",1f);
		}
	}

	public void ClipInSound()
	{
		// If GameR.bSound is cleared mid-reload, this step plays nothing and schedules nothing,
		// which ends the chain.
		if (GameR.bSound) {

			audio.clip = clipin;
			audio.Play();
			Invoke("ClipInSound2",1f);
		}
	}

	public void ClipInSound2()
	{
		if (GameR.bSound) {

			audio.clip = clipin2;
			audio.Play();
			Invoke("ClipInSound3",0.5f);
		}
	}

	public void ClipInSound3()
	{
		if (GameR.bSound) {
			
			audio.clip = clipin3;
			audio.Play();
			Invoke("ClipInSound4",0.5f);
		}
	}

	public void ClipInSound4()
	{
		if (GameR.bSound) {
			
			audio.clip = clipin4;
			audio.Play();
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
