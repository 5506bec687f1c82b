/*
 * Plays gun sounds through one AudioSource that it adds to itself. Each call swaps the clip, so a
 * new sound cuts off the one already playing, and every sound is skipped while GameR.bSound is
 * false.
 */
using UnityEngine;

public class SfgunSoundController : MonoBehaviour {
	public AudioClip Shoot;
	AudioSource audio;
	public AudioClip clipin;
	public AudioClip clipout;
	public AudioClip boltpull;
	void Awake ()
	{
		audio = gameObject.AddComponent("AudioSource") as AudioSource;
		audio.loop = false;
		audio.playOnAwake = false;
		audio.clip = Shoot;
		audio.volume = 1.0f;
	}
	
	void Update () {	
		
	}
	
	public void ShootSound()
	{
		if (GameR.bSound){
			audio.clip=Shoot;
			audio.Play();
		}
	}
	
	public void ClipSound()
	{
		if (GameR.bSound){
			audio.clip=clipout;
			audio.Play();
			// The magazine-in sound follows 1.5 seconds after the magazine-out sound.
			Invoke("ClipInSound",1.5f);	
		}
	}
	
	public void ClipInSound()
	{
		if (GameR.bSound){
			audio.clip=clipin;
			audio.Play();
		}
	}
	public void BoltpullSound()
	{
		if (GameR.bSound){
			audio.clip=boltpull;
			audio.Play();
		}
	}
}
