/*
 * The match's sound clips, on the "Games" object of the map scenes. Each Play method plays its
 * clip once while GameR.bSound is on; footsteps have their own source so they cut nothing off.
 */
using UnityEngine;

public class GameSoundResPlayR : MonoBehaviour {

	/// <summary>
	/// Set in Awake, so it points at the most recently awoken instance and is null before any has
	/// awoken.
	/// </summary>
	public static GameSoundResPlayR gameSoundResPlayR;

	/// <summary>
	/// Each array starts with one empty slot for the inspector to fill; JujiSoundController reads
	/// ak47Shoot[0], so that slot must hold a clip.
	/// </summary>
	public AudioClip[] surroundings2 = new AudioClip[1];
	public AudioClip[] ak47Shoot = new AudioClip[1];
	public AudioClip[] m4shoot = new AudioClip[1];
	public AudioClip[] die = new AudioClip[1];
	public AudioClip ak47Clipin;
	public AudioClip ak37Clipout;
	public AudioClip m4clipin;
	public AudioClip m4clipout;
	public AudioClip helpMe;
	public AudioClip thanks;
	public AudioClip go;
	public AudioClip win;
	public AudioClip lost;
	public AudioClip defuse;
	public AudioClip ricochet;
	public AudioClip zExplosion;
	public AudioClip footStepClip;
	public AudioClip dryFire;
	public AudioClip drinkMedkit;
	public AudioClip switchShot;
	public AudioClip hit;
	public AudioClip gDie;
	public AudioClip nice;
	public AudioClip moneyTake;
	public AudioClip revive;
	public AudioClip warning;
	public AudioClip levelupgrade;

	private AudioSource soundAudio;
	private AudioSource footAudio;

	void Awake () {
		gameSoundResPlayR = this;
		// Both sources are created here, so any Play or footStep call made before Awake would find
		// them null.
		soundAudio = gameObject.AddComponent ("AudioSource") as AudioSource;
		soundAudio.loop = false;
		soundAudio.playOnAwake = false;
		footAudio = gameObject.AddComponent ("AudioSource") as AudioSource;
		footAudio.loop = false;
		footAudio.playOnAwake = false;
	}

	/// <summary>
	/// Every Play method shares this one source, so a new clip cuts off the one still sounding;
	/// with GameR.bSound off the source is left untouched.
	/// </summary>
	void Play (AudioClip clip) {
		if (GameR.bSound) {
			soundAudio.clip = clip;
			soundAudio.Play ();
		}
	}

	/// <summary>
	/// These return the clip without playing it, for a caller that plays it on its own source.
	/// </summary>
	public AudioClip GetHelpMe () { return helpMe; }
	public AudioClip GetThanks () { return thanks; }

	public void PlayGo () { Play (go); }
	public void PlayWin () { Play (win); }
	public void PlayLost () { Play (lost); }
	public void PlayDefuse () { Play (defuse); }
	public void PlayRicochet () { Play (ricochet); }
	public void PlayZExplosion () { Play (zExplosion); }
	/// <summary>
	/// Unlike the others, the clip comes from the caller, so each zombie can bring its own death
	/// sound.
	/// </summary>
	public void PlayZDie (AudioClip clip) { Play (clip); }
	public void DryFire () { Play (dryFire); }
	public void DrinkMedkitSound () { Play (drinkMedkit); }
	public void SwitchShotSound () { Play (switchShot); }
	public void PlayHit () { Play (hit); }
	public void PlayGDie () { Play (gDie); }
	public void PlayNiceSound () { Play (nice); }
	public void PlayMoneyTake () { Play (moneyTake); }
	public void PlayRevive () { Play (revive); }
	public void PlayWarning () { Play (warning); }
	public void Playlevelupgrade () { Play (levelupgrade); }

	/// <summary>
	/// A step is skipped while the last one still plays, so calling this every frame of movement
	/// spaces the steps by the clip's length instead of restarting it.
	/// </summary>
	public void footStep () {
		if (GameR.bSound && !footAudio.isPlaying) {
			footAudio.clip = footStepClip;
			footAudio.Play ();
		}
	}
}
