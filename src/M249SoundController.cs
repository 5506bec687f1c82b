/*
 * Plays firing, magazine and bolt sounds through one AudioSource added in Awake, so each new clip
 * cuts off the one before it; sounds play only while GameR.bSound is set. Static flags control the
 * spin-down: ShootSound re-arms it, and SpinUpDown plays the spin-down clip at most once per
 * burst, only when one of two named clips is current, then resets the flags after 1.669 seconds.
 */
using UnityEngine;

public class M249SoundController : MonoBehaviour
{
	public AudioClip Shoot;
	AudioSource audio;
	
	public AudioClip clipin;
	public AudioClip clipout;
	public AudioClip boltpull;
	
	public AudioClip spinup;
	
	public AudioClip spindown;
	
	public static bool bSpinUp=true;
	public static bool hasSpinUp;
	public static bool bSpinDown;
	public static bool hasSpinDown;
	
	void Awake ()
	{
		audio=gameObject.AddComponent("AudioSource") as AudioSource;
		audio.loop=false;
		audio.playOnAwake=false;
		audio.clip=Shoot;
		audio.volume=1f;
	}
	
	void Update ()
	{
	}
	
	public void SpinUpDown()
	{
		if(!hasSpinDown)
		{
			Invoke("SpinDownOver",1.669f);
			hasSpinDown=true;
			bSpinUp=true;
			if(GameR.bSound){
				if("m134-2".Equals(audio.clip.name)||"m134_spinup_0".Equals(audio.clip.name)){
					audio.clip=spindown;
					audio.Play();
				}
			}
		}
	}
	
	private void SpinDownOver(){
		 bSpinDown=false;
		 bSpinUp=true;
		 hasSpinUp=false;
	}
	
	private void SpinUpOver(){
		bSpinUp=false;
		hasSpinUp=false;
	}
	
	public void ShootSound()
	{
		if(GameR.bSound){
			bSpinDown=true;
			hasSpinDown=false;
			
				audio.clip=Shoot;
				audio.Play();
		}
	}
	
	public void ClipSound(){
		if(GameR.bSound){
				audio.clip=clipout;
				audio.Play();
				
			// The clip-in sound follows 1.6 seconds after the clip-out sound.
			Invoke("ClipInSound",1.6f);
		}
	}
	
	public void ClipInSound(){
		if(GameR.bSound){
				audio.clip=clipin;
				audio.Play();
		}
	}
	
	public void BoltpullSound(){
		if(GameR.bSound){
			audio.clip=boltpull;
			audio.Play();
		}
	}
}
