/*
 * Plays gun sounds through two AudioSources that Awake adds to this GameObject. gunAudio2 only
 * ever plays the shot clip, while gunAudio is reused for the clip-out, clip-in and bolt-pull clips
 * by swapping its clip before each play. Firing and reloading chain their follow-up sounds with
 * delayed Invoke calls, and every step is skipped while GameR.bSound is false.
 */
using UnityEngine;

public class Trg42SoundController : MonoBehaviour {

	
	public AudioClip Shoot;
	
	private AudioSource gunAudio;
	private AudioSource  gunAudio2;
	public AudioClip clipin;
	public AudioClip clipout;
	public AudioClip boltpull;
	
	void  Awake (){
		
		
		gunAudio = gameObject.AddComponent("AudioSource") as AudioSource;
		gunAudio.loop = false;	
		gunAudio.playOnAwake = false;
		gunAudio.clip = Shoot;
		gunAudio.volume = 1.0f;
		
		gunAudio2 = gameObject.AddComponent("AudioSource") as AudioSource;
		gunAudio2.loop = false;
		gunAudio2.playOnAwake = false;
		gunAudio2.clip = Shoot; 
		gunAudio2.volume = 1.0f;
		gunAudio2.clip = Shoot;
	}
	void  Update (){
		
	}
	
	public void ShootSound(){
		if(GameR.bSound){
		gunAudio2.Play();
		// The bolt pull plays on gunAudio 0.6 s after the shot, so it does not cut off the shot
		// sound on gunAudio2.
		Invoke("JujiBoltpullSound", 0.6f);
		}
	}
	
	
	public void ClipSound(){
		if(GameR.bSound){
		gunAudio.clip = clipout;
		gunAudio.Play();
		// Reload sequence: clip out now, clip in 1.4 s later, then bolt pull 0.8 s after that,
		// about 2.2 s in all; each step checks bSound again.
		Invoke("ClipInSound", 1.4f);
		}
	}
	public void ClipInSound(){
		if(GameR.bSound){
		gunAudio.clip = clipin;
		gunAudio.Play();
		Invoke("JujiBoltpullSound", 0.8f);
		}
	}	
	public void JujiBoltpullSound(){
		if(GameR.bSound){
		gunAudio.clip = boltpull;
		gunAudio.Play();
		}
	}
	
	public void BoltpullSound(){
		
	}
	
	
}
