/*
 * Moves the object forward along its own z axis at moveSpeed units per second, independent of
 * frame rate. It plays one ricochet sound after a random delay of 0.7 to 1.5 s.
 */
using UnityEngine;  
public class Move : MonoBehaviour  
{  
	
	
	public float moveSpeed = 10f;  
	void Start()  
	{
		Invoke("PlayRicochet", Random.Range (0.7f, 1.5f));

	}  
	
	
	// Update is called once per frame  
	void Update()  
	{ 
		transform.Translate(Vector3.forward * moveSpeed * Time.deltaTime);  
	}  
	
	public void PlayRicochet(){


		GamePlayR.gameSoundResPlay.PlayRicochet();
	}
	
	
	
	
}  
