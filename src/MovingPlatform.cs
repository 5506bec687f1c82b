/*
 * Moves this object back and forth along z between pointA and pointB, shifting x by the opposite
 * amount each frame, so its path is diagonal.
 */
using UnityEngine;
using System.Collections;

public class MovingPlatform : MonoBehaviour 
{
	public Transform pointB;
	public Transform pointA;
	public float speed=1;
	float direction = 1;
	// Use this for initialization
	IEnumerator Start ()
	{
		while(true)
		{
			if(transform.position.z < pointA.position.z)
			{
				direction=1;
			}
			else if(transform.position.z > pointB.position.z)
			{
				direction = -1;
			}
			float deltaTime = Time.smoothDeltaTime * 60;
			transform.Translate(direction * -speed * deltaTime, 0, direction * speed * deltaTime);
			yield return 0;
		}	
	}
}
