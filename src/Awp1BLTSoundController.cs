/*
 * Plays a bolt-action rifle's sounds on two AudioSources. Shots use the second source, while
 * reload and bolt clips use the first, so a bolt sound does not cut off the shot. Firing queues
 * bolt-back after 0.6 s and bolt-forward 0.5 s after that. A reload chains clip-out, then clip-in
 * after 1 s, then the same bolt pair.
 */
using UnityEngine;

public class Awp1BLTSoundController : MonoBehaviour
{
	
	public AudioClip Shoot; 
	AudioSource gunAudio;
	AudioSource gunAudio2; 
	public AudioClip clipin;
	public AudioClip clipout;
	public AudioClip boltpullback;
	public AudioClip boltpullforward;
	
// Use this for initialization
	void Awake ()
	{
		gunAudio = gameObject.AddComponent("AudioSource") as AudioSource;
		gunAudio.loop = false;
		gunAudio.playOnAwake = false;
		gunAudio.clip = Shoot;
		gunAudio.volume = 1;
		
		gunAudio2 = gameObject.AddComponent("AudioSource") as AudioSource;
		gunAudio2.loop = false;
		gunAudio2.playOnAwake = false;
		gunAudio2.clip = Shoot;
		gunAudio2.volume = 1;
		gunAudio2.clip = Shoot;
	}

	// Update is called once per frame
	void Update ()
	{
	}
	
	public void ShootSound() {
		if(GameR.bSound){
			gunAudio2.clip = Shoot;
			gunAudio2.Play();
			
		Invoke("JujiBoltpullSound", 0.6f);
		}
	}
	
	public void ClipSound() {
		if(GameR.bSound){
			gunAudio.clip = clipout;
			gunAudio.Play();
			Invoke("ClipInSound", 1.0f);
		}
	}
	
	public void ClipInSound() {
		if(GameR.bSound){
			gunAudio.clip = clipin;
			gunAudio.Play();
		Invoke("JujiBoltpullSound", 0.5f);
		}
	}
	/// <summary>
	/// Each step in the chain re-checks GameR.bSound, so muting partway through drops the remaining
	/// sounds.
	/// </summary>
	public void JujiBoltpullSound() {
		if(GameR.bSound){
			gunAudio.clip = boltpullback;
			gunAudio.Play();
			Invoke("JujiBoltpull2Sound", 0.5f);
		}
	}
	public void JujiBoltpull2Sound() {
		if(GameR.bSound){
			gunAudio.clip = boltpullforward;
			gunAudio.Play();
		}
	}
	
	public void BoltpullSound() {
	}

}
