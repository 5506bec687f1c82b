/*
 * Plays knife sounds through one AudioSource added at Awake; each call swaps the clip and plays
 * only when the global sound flag is on, cutting off any clip still playing.
 */
using UnityEngine;

public class KnifeSoundController : MonoBehaviour {

    private AudioSource audio;

    public AudioClip[] shoot;
    public AudioClip shootEmpty;
    public AudioClip boltpull;

    void Awake()
    {
        audio = this.gameObject.AddComponent("AudioSource") as AudioSource;

        audio.loop = false;
        audio.playOnAwake = false;
        audio.clip = shootEmpty;
        audio.volume = 1.0f;
    }

    public void ShootSound()
    {
        if (GameR.bSound)
        {
            // Integer Random.Range excludes the upper bound, so any index from 0 to Length-1 can
            // be picked.
            audio.clip = shoot[Random.Range(0, shoot.Length)];
            audio.Play();
        }
    }

    public void ShootEmptySound()
    {
        if (GameR.bSound)
        {
            audio.clip = shootEmpty;
            audio.Play();
        }
    }

    public void BoltpullSound()
    {
        if (GameR.bSound)
        {
            audio.clip = boltpull;
            audio.Play();
        }
    }
}
