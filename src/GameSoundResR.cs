/*
 * The front end's sound clips, on the "Games" object. Each Play method plays its clip once while
 * GameR.bSound is on.
 */
using UnityEngine;

public class GameSoundResR : MonoBehaviour {

	/// <summary>
	/// Set in Awake; the most recently awoken instance wins, and it is null until then.
	/// </summary>
	public static GameSoundResR gameSoundRes;

	public AudioClip menuSound;
	public AudioClip buttonClick;
	public AudioClip buyBullet;
	public AudioClip equip;
	public AudioClip unlock;
	public AudioClip upgrade;
	public AudioClip upgrading;
	public AudioClip nocoins;
	public AudioClip showgiftbag_1;
	public AudioClip showgiftbag_2;
	public AudioClip showgiftbag_3;
	public AudioClip showpopup;
	public AudioClip unlock_1;
	public AudioClip unlock_2;
	public AudioClip unlock_3;
	public AudioClip upgradesuccess;

	private AudioSource soundAudio;

	void Awake () {
		gameSoundRes = this;
		// The only source here, added at Awake and set not to loop or start by itself.
		soundAudio = gameObject.AddComponent ("AudioSource") as AudioSource;
		soundAudio.loop = false;
		soundAudio.playOnAwake = false;
	}

	/// <summary>
	/// All the front end's clips share this source, so a click cuts off a sound still playing; with
	/// GameR.bSound off nothing is played and the current clip is kept.
	/// </summary>
	void Play (AudioClip clip) {
		if (GameR.bSound) {
			soundAudio.clip = clip;
			soundAudio.Play ();
		}
	}

	/// <summary>
	/// One-line wrappers, so UI callbacks can name a sound without a parameter.
	/// </summary>
	public void ButtonClick () { Play (buttonClick); }
	public void PlayBuyBullet () { Play (buyBullet); }
	public void PlayEquip () { Play (equip); }
	public void PlayUnlock () { Play (unlock); }
	public void PlayUpgrade () { Play (upgrade); }
	public void PlayUpgrading () { Play (upgrading); }
	public void Playnocoins () { Play (nocoins); }
	public void Playshowgiftbag_1 () { Play (showgiftbag_1); }
	public void Playshowgiftbag_2 () { Play (showgiftbag_2); }
	public void Playshowgiftbag_3 () { Play (showgiftbag_3); }
	public void Playshowpopup () { Play (showpopup); }
	public void Playunlock_1 () { Play (unlock_1); }
	public void Playunlock_2 () { Play (unlock_2); }
	public void Playunlock_3 () { Play (unlock_3); }
	public void Playupgradesuccess () { Play (upgradesuccess); }
}
