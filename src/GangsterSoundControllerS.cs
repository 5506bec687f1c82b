/*
 * Plays enemy death, AK47 and generic gun sounds through one AudioSource added at Start, reading
 * clips from GamePlayR.gameSoundResPlay on every call. Shot sounds are throttled so rapid calls do
 * not restart a clip before 0.11 s of it has played, and reload sounds are chained with Invoke,
 * each step checking GameR.bSound.
 */
using UnityEngine;

public class GangsterSoundControllerS : MonoBehaviour
{
	private AudioSource audio;

	private int index;

	private float steptime;

	private int st = 1;

	/// <summary>
	/// -1 means no variant chosen yet; the first shot picks one and keeps it.
	/// </summary>
	private int ak47Index = -1;

	private int m4Index = -1;

	private void Start()
	{
		audio = gameObject.AddComponent("AudioSource") as AudioSource;
		audio.loop = false;
		audio.playOnAwake = false;
		audio.volume = 1f;
		audio.rolloffMode = AudioRolloffMode.Linear;
	}

	private void Update()
	{
	}

	public void PlayerdDie()
	{
		if (GameR.bSound)
		{
			int dieIndex = UnityEngine.Random.Range(0, GamePlayR.gameSoundResPlay.die.Length);
			audio.clip = GamePlayR.gameSoundResPlay.die[dieIndex];
			audio.Play();
		}
	}

	public void AK47ShootSound()
	{
		// A shot plays only when the source is idle or its current clip is past 0.11 s, so calls
		// that come faster than that are dropped rather than cutting each other off.
		if (GameR.bSound && (!audio.isPlaying || audio.time > 0.11))
		{
			if (ak47Index == -1)
			{
				ak47Index = UnityEngine.Random.Range(0, GamePlayR.gameSoundResPlay.ak47Shoot.Length);
			}
			audio.clip = GamePlayR.gameSoundResPlay.ak47Shoot[ak47Index];
			audio.Play();
		}
	}

	public void AK47ClipSound()
	{
		if (GameR.bSound)
		{
			audio.clip = GamePlayR.gameSoundResPlay.ak37Clipout;
			audio.Play();
			Invoke("AK47ClipInSound", 1.7f);
		}
	}

	public void AK47ClipInSound()
	{
		if (GameR.bSound)
		{
			audio.clip = GamePlayR.gameSoundResPlay.ak47Clipin;
			audio.Play();
		}
	}

	public void AK47BoltpullSound()
	{
		if (GameR.bSound)
		{
		}
	}

	public void GunShootSound()
	{
		if (GameR.bSound && (!audio.isPlaying || audio.time > 0.11))
		{
			if (m4Index == -1)
			{
				m4Index = UnityEngine.Random.Range(0, GamePlayR.gameSoundResPlay.m4shoot.Length);
			}
			audio.clip = GamePlayR.gameSoundResPlay.m4shoot[m4Index];
			audio.Play();
		}
	}

	public void GunClipSound()
	{
		if (GameR.bSound)
		{
			// Reload timing from this call: clip-out at 0.3 s, clip-in at 0.5 s, then
			// GunBoltpullSound at 1.3 s.
			Invoke("GunClipOutSound", 0.3f);
		}
	}

	public void GunClipOutSound()
	{
		if (GameR.bSound)
		{
			audio.clip = GamePlayR.gameSoundResPlay.m4clipout;
			audio.Play();
			Invoke("GunClipInSound", 0.2f);
		}
	}
	public void GunClipInSound()
	{
		if (GameR.bSound)
		{
			audio.clip = GamePlayR.gameSoundResPlay.m4clipin;
			audio.Play();
			Invoke("GunBoltpullSound", 0.8f);
		}
	}

	public void GunBoltpullSound()
	{
		if (GameR.bSound)
		{
		}
	}
}
