/*
 * Resets the local position to the parent's origin every frame.
 */
using UnityEngine;

public class KeepPos : MonoBehaviour {

	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
        this.transform.localPosition = Vector3.zero;

	}
}
