/*
 * Keeps the first instance alive across scene loads and destroys any later copy as it wakes.
 */
using UnityEngine;

public class LoadLevelUnDestroy : MonoBehaviour {
    public static GameObject Instance;

	void Awake () {
	    if(Instance == null) {
	        Instance = gameObject;
	        DontDestroyOnLoad(transform.gameObject);
	    }
	    else {
	        Destroy(transform.gameObject);
	    }
	    
	}
}
