/*
 * Plays weapon sounds through one AudioSource that Awake adds, so each new clip cuts off the one
 * playing.
 */
using UnityEngine;

public class Mg3SoundController : MonoBehaviour {

	public AudioClip Shoot;

	private AudioSource audio;
	public AudioClip clipin,clipin2,clipin3;	//弹夹上膛
	public AudioClip clipout;	//拆枪膛
	public AudioClip boltpull;	//手动上膛拉枪栓


	 	
	void Awake()
	{
		audio = gameObject.AddComponent("AudioSource") as AudioSource;
		audio.loop = false;
		audio.playOnAwake = false;
		
		audio.clip = Shoot;
		audio.volume = 1f;
		
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void ShootSound(){
		
		if(GameR.bSound){
			audio.clip = Shoot;
			audio.Play();
		}
	}


	public void ClipSound(){

		if(GameR.bSound){
			audio.clip = clipout;
			audio.Play();
			// This starts the reload chain: clipout plays at 0 s, clipin at 1.0 s, clipin2 at 2.2
			// s and clipin3 at 3.7 s. Each step checks GameR.bSound again, so muting during a
			// reload cancels the steps that remain.
			Invoke("ClipInSound",1f);
		}
	}
	
	public void ClipInSound(){
		
		if(GameR.bSound){
			audio.clip = clipin;
			audio.Play();
			Invoke("ClipInSound2",1.2f);
		}
	}

	public void ClipInSound2(){
		
		if(GameR.bSound){
			audio.clip = clipin2;
			audio.Play();
			Invoke("ClipInSound3",1.5f);
		}
	}

	public void ClipInSound3(){
		
		if(GameR.bSound){
			audio.clip = clipin3;
			audio.Play();
		}
	}


	public void BoltpullSound(){

		if(GameR.bSound){
			audio.clip = boltpull;
			audio.Play();
		}
	}
}
