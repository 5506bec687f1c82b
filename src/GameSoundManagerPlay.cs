/*
 * Plays ambient clips one at a time. In the MENU state with sound on, Update picks a random clip
 * from GamePlayR.gameSoundResPlay.surroundings2 each time the source falls silent, so clips follow
 * each other in random order. In any other state, or with sound off, the source is stopped.
 */
using UnityEngine;

public class GameSoundManagerPlay : MonoBehaviour
{

    private AudioSource gameAudio;
    private int sRandow = -1;
   
	// Use this for initialization
    void Start()
    {
        gameAudio = gameObject.AddComponent("AudioSource") as AudioSource;

        // loop is off, so each clip ends on its own and the isPlaying check in Update can pick the
        // next one.
        gameAudio.loop = false;
        gameAudio.playOnAwake = false;
        gameAudio.volume = 1.0f;
        gameAudio.minDistance = 0f;
        gameAudio.maxDistance = 0f;
        gameAudio.rolloffMode = AudioRolloffMode.Linear;

    }
	
	// Update is called once per frame
	void Update () {

        if (GameR.gameState != GameState.MENU)
        {
            if (!GameR.bSound)
            {
                if (gameAudio.isPlaying)
                {
                    gameAudio.Stop();
                }
            }
            else
            {
                // Outside MENU this source is stopped whether sound is on or off.
                if (gameAudio.isPlaying)
                {
                    gameAudio.Stop();
                }
            }
        }
        else
        {
            if (!GameR.bSound)
            {
                if (gameAudio.isPlaying)
                {
                    gameAudio.Stop();
                }
            }
            else
            {
                if (!gameAudio.isPlaying)
                {
                    // The int overload of Random.Range excludes its upper bound, so the index runs
                    // from 0 to Length minus 1; with 4 clips it picks 0 to 3.
                    gameAudio.clip = GamePlayR.gameSoundResPlay.surroundings2[Random.Range(0, GamePlayR.gameSoundResPlay.surroundings2.Length)];
                    gameAudio.Play();
                }
                return;
            }
        }
	
	}
}
