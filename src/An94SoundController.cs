/*
 * Plays a weapon's shot, reload and bolt-pull sounds on one AudioSource added at wake-up. The clip
 * is swapped before each play, and every method does nothing while GameR.bSound is off.
 */
using UnityEngine;

public class An94SoundController : MonoBehaviour
{	
	public AudioClip Shoot; 
	AudioSource audio;    
	public AudioClip clipin;
	public AudioClip clipout;
	public AudioClip boltpull;

// Use this for initialization
	void Awake ()
	{
		audio = gameObject.AddComponent("AudioSource") as AudioSource;
		audio.loop = false;
		audio.playOnAwake = false;
		audio.clip = Shoot;
		audio.volume = 1;
	}

	// Update is called once per frame
	void Update ()
	{
	}
	
	public void ShootSound() {
		if(GameR.bSound){
			audio.clip = Shoot;
			audio.Play();
		}
	}

	public void ClipSound() {
		if(GameR.bSound){
			audio.clip = clipout;
			audio.Play();
			// The clip-in plays 0.9 seconds after the clip-out and replaces it on the same source
			// if the clip-out is longer.
			Invoke("ClipInSound", 0.9f);
		}
	}
	
	public void ClipInSound() {
		if(GameR.bSound){
			audio.clip = clipin;
			audio.Play();
		}
	}
	
	public void BoltpullSound() {
		if(GameR.bSound){
			audio.clip = boltpull;
			audio.Play();
		}
	}

}
