/*
 * Plays one weapon's sound effects through a single AudioSource that it adds at wake-up. It swaps
 * in the needed clip before each play and stays silent whenever GameR.bSound is false.
 */
using UnityEngine;

public class AK47SoundController1 : MonoBehaviour
{
	
	public AudioClip Shoot; 
	AudioSource ak47Audio;    
	public AudioClip clipin;
	public AudioClip clipout;
	public AudioClip boltpull;

// Use this for initialization
	void Awake ()
	{
		ak47Audio = gameObject.AddComponent("AudioSource") as AudioSource;
		ak47Audio.loop = false;
		ak47Audio.playOnAwake = false;
		ak47Audio.clip = Shoot;
		ak47Audio.volume = 1;
	}

	// Update is called once per frame
	void Update ()
	{
	}
	
	public void ShootSound() {
		if(GameR.bSound){
			ak47Audio.clip = Shoot;
			ak47Audio.Play();
		}
	}

	public void ClipSound() {
		if(GameR.bSound){
			ak47Audio.clip = clipout;
			ak47Audio.Play();
			// The clip-in sound starts 1.6 seconds later on the same source, so it cuts off any
			// clip-out sound still playing.
			Invoke("ClipInSound", 1.6f);
		}
	}
	
	public void ClipInSound() {
		if(GameR.bSound){
			ak47Audio.clip = clipin;
			ak47Audio.Play();
		}
	}

	public void BoltpullSound() {
		if(GameR.bSound){
			ak47Audio.clip = boltpull;
			ak47Audio.Play();
		}
	}

}
