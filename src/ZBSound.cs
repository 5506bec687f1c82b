/*
 * Gives each zombie three AudioSources, one each for growls, attacks and hits, so one kind never
 * cuts off another. Growls repeat after a random delay drawn from ZombieQ.roarTime. Attack and hit
 * sounds are triggered from outside and are skipped while their source is still playing. Update
 * watches the zombie's state. When it first reads Die, it plays the death sound and an explosion,
 * then destroys the object unless it is a boss.
 */
using UnityEngine;

public class ZBSound : MonoBehaviour
{
	private AudioSource zombieAudio;
	private AudioSource zombieAttackAudio;
	private AudioSource zombieHitedAudio;
	
	public AudioClip[] zombieSound;
	public AudioClip[] zombieDie;
	public AudioClip[] zombieAttack;

    public AudioClip hited;

    private ZombieQ zombieQ;

    private bool bDeath;

	// Use this for initialization
	void Awake () {
		
		zombieAudio = gameObject.AddComponent("AudioSource") as AudioSource;
		zombieAudio.loop = false;
		zombieAudio.playOnAwake = false;
		zombieAudio.volume = 1;
		zombieAudio.rolloffMode = AudioRolloffMode.Linear;

        zombieAttackAudio = gameObject.AddComponent("AudioSource") as AudioSource;
        zombieAttackAudio.loop = false;
        zombieAttackAudio.playOnAwake = false;
        zombieAttackAudio.volume = 1;
        zombieAttackAudio.rolloffMode = AudioRolloffMode.Linear;

        zombieHitedAudio = gameObject.AddComponent("AudioSource") as AudioSource;
        zombieHitedAudio.loop = false;
        zombieHitedAudio.playOnAwake = false;
        zombieHitedAudio.volume = 1;
        zombieHitedAudio.rolloffMode = AudioRolloffMode.Linear;

        zombieQ = GetComponent<ZombieQ>();

        // Schedules the first growl; each growl then schedules the next.
        Invoke("ZombieSound", Random.Range(zombieQ.roarTime.x, zombieQ.roarTime.y));
	}
	
	void Update()
	{
        // bDeath keeps a surviving boss from repeating its death sounds every frame.
        if (!bDeath && zombieQ.roleState == RoleState.Die)
        {
            ZombieDieSound();

            GamePlayR.gameSoundResPlay.PlayZExplosion();

            // Bosses are not destroyed here.
            if (zombieQ.GetZmb() != ZMB.Boss)
            {
                DestroyObject(gameObject);
            }
        }
    }
	
	public void ZombieSound()
	{
		if (GameR.bSound)
		{
			// A growl still playing is not interrupted, but the next one is still scheduled.
			if (!zombieAudio.isPlaying)
			{
				zombieAudio.clip = zombieSound[Random.Range(0, zombieSound.Length)];
				zombieAudio.Play();
			}
		}
		
        Invoke("ZombieSound", Random.Range(zombieQ.roarTime.x, zombieQ.roarTime.y));
	}
	
	public void ZombieAttackSound()
	{
        if (GameR.bSound && !zombieAttackAudio.isPlaying)
        {
            zombieAttackAudio.clip = zombieAttack[Random.Range(0, zombieAttack.Length)];
            zombieAttackAudio.Play();
        }
	}
	
	public void ZombieDieSound()
	{
		if (GameR.bSound)
		{
            // Played through the shared sound player, because this object's own sources vanish
            // when it is destroyed in the same frame.
            GamePlayR.gameSoundResPlay.PlayZDie(zombieDie[Random.Range(0, zombieDie.Length)]);
		}
		bDeath = true;
	}
	
	public void ZombieHitedSound()
	{
		if (GameR.bSound)
		{
            if (!zombieHitedAudio.isPlaying)
            {
                zombieHitedAudio.clip = hited;
                zombieHitedAudio.Play();
            }
		}
	}
}
