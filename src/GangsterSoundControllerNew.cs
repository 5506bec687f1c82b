/*
 * Plays an enemy's M4a1 and AK47 gunfire and reload sounds through one AudioSource it adds at
 * Start, with clips taken from the shared GamePlayR.gameSoundResPlay store. Reload sounds are
 * chained with Invoke, and every step checks GameR.bSound, so turning sound off mid-reload stops
 * the rest of the chain.
 */
using UnityEngine;

public class GangsterSoundControllerNew : MonoBehaviour
{
	private AudioSource gAudio;

	private AudioClip[] m4a1ShootClip;

	private AudioClip m4a1ClipinClip;

	private AudioClip m4a1ClipoutClip;

	private int shootIndex;

	private AudioClip[] ak47ShootClip;

	private int ak47ShootClipIndex;

	private AudioClip ak47ClipinClip;

	private AudioClip ak37ClipoutClip;

	private int index;

	private float steptime;

	private float dieVolume = 1f;

	private int st = 1;

	private void Start()
	{
		GameSoundResPlayR gameSoundResPleay = GamePlayR.gameSoundResPlay;
		gAudio = gameObject.AddComponent("AudioSource") as AudioSource;
		gAudio.loop = false;
		gAudio.playOnAwake = false;
		gAudio.volume = 1f;
		gAudio.rolloffMode = AudioRolloffMode.Linear;
		m4a1ShootClip = gameSoundResPleay.m4shoot;
		m4a1ClipinClip = gameSoundResPleay.m4clipin;
		m4a1ClipoutClip = gameSoundResPleay.m4clipout;
		// Picked once with Random.Range's exclusive upper bound, so this enemy keeps the same shot
		// variant for its whole life.
		shootIndex = UnityEngine.Random.Range(0, m4a1ShootClip.Length);
		ak47ShootClipIndex = UnityEngine.Random.Range(0, gameSoundResPleay.ak47Shoot.Length);
		ak47ClipinClip = gameSoundResPleay.ak47Clipin;
		ak37ClipoutClip = gameSoundResPleay.ak37Clipout;
		ak47ShootClip = gameSoundResPleay.ak47Shoot;
	}

	private void Update()
	{
	}
	public void M4a1ShootSound()
	{
		if (GameR.bSound)
		{
			// Assigning a new clip to the one shared source cuts off whatever it was still
			// playing.
			gAudio.clip = m4a1ShootClip[shootIndex];
			gAudio.Play();
		}
	}

	public void M4a1ClipSound()
	{
		// Clip-out starts 0.5 s after this call and clip-in 1.3 s after that, 1.8 s in total.
		Invoke("M4a1ClipOutSound", 0.5f);
	}

	public void M4a1ClipOutSound()
	{
		if (GameR.bSound)
		{
			gAudio.clip = m4a1ClipoutClip;
			gAudio.Play();
			Invoke("M4a1ClipInSound", 1.3f);
		}
	}

	public void M4a1ClipInSound()
	{
		if (GameR.bSound)
		{
			gAudio.clip = m4a1ClipinClip;
			gAudio.Play();
		}
	}

	public void AK47ShootSound()
	{
		if (GameR.bSound)
		{
			gAudio.clip = ak47ShootClip[ak47ShootClipIndex];
			gAudio.Play();
		}
	}

	/// <summary>
	/// Unlike the M4a1 path, clip-out plays at once and clip-in follows 1.6 s later.
	/// </summary>
	public void AK47ClipSound()
	{
		if (GameR.bSound)
		{
			gAudio.clip = ak37ClipoutClip;
			gAudio.Play();
			Invoke("AK47ClipInSound", 1.6f);
		}
	}

	public void AK47ClipInSound()
	{
		if (GameR.bSound)
		{
			gAudio.clip = ak47ClipinClip;
			gAudio.Play();
		}
	}
}
