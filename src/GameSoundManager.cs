/*
 * Plays looping background music outside the menu. Each frame, Update starts
 * GameR.gameSoundRes.menuSound when sound is on and the state is not MENU. It stops the source in
 * the MENU state or when sound is turned off.
 */
using UnityEngine;

public class GameSoundManager : MonoBehaviour {

	private AudioSource gameAudio;
	
	// Use this for initialization
	void Start () {
		gameAudio = gameObject.AddComponent ("AudioSource") as AudioSource;

		gameAudio.loop = true;
		gameAudio.playOnAwake = false;
		gameAudio.volume = 1.0f;
		gameAudio.rolloffMode = AudioRolloffMode.Linear;
	}
	
	// Update is called once per frame
	void Update () {

        if (GameR.gameState != GameState.MENU)
        {
            if (!GameR.bSound)
            {
                if (gameAudio.isPlaying) {
					gameAudio.Stop();
				}
            }
            else
            {
                // gameSoundRes is only assigned on the Android path in GameR.Awake, so on other
                // platforms nothing plays here.
                if (GameR.gameSoundRes == null) {
                    return;
                }
				
				// Returning while this clip is already playing keeps Play from restarting the
				// track on every frame.
				if(gameAudio.clip == GameR.gameSoundRes.menuSound ) {
					if(gameAudio.isPlaying)
						return;
				}
				
				
                gameAudio.clip = GameR.gameSoundRes.menuSound;
				gameAudio.Play();
            }
        }
        else
        {
			if (gameAudio.isPlaying) {
				gameAudio.Stop();
			}
        }
	
	}
}
