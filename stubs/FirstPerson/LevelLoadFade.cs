// Stand-in for the first-person controller asset's LevelLoadFade: no drawing; fading into view only waits, fading out reloads the current level.
using System.Collections;
using UnityEngine;

public class LevelLoadFade : MonoBehaviour
{
    // FPSPlayer calls this with fadeIntoView true when a map starts (nothing to load) and false to restart the map.
    public void FadeAndLoadLevel(Color color, float fadeLength, bool fadeIntoView)
    {
        if (fadeIntoView)
            Destroy(gameObject, fadeLength);
        else
            StartCoroutine(LoadAfterFade(fadeLength));
    }

    IEnumerator LoadAfterFade(float fadeLength)
    {
        yield return new WaitForSeconds(fadeLength);
        Application.LoadLevel(Application.loadedLevel);
    }
}
