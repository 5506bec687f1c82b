/*
 * Holds a scene name set in the Inspector; it has no logic.
 */
using UnityEngine;

public class MenuNode : MonoBehaviour {
	
	public string sceneName;

}
