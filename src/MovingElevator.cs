/*
 * Moves this object up and down without end, between its starting height and pointB's height. Each
 * frame's step is scaled by smoothDeltaTime times 60.
 */
using UnityEngine;
using System.Collections;

public class MovingElevator : MonoBehaviour 
{
	public Transform pointB;
	Vector3 pointA;
	public float speed=1;
	float direction = 1;
	// Use this for initialization
	IEnumerator Start () {
		pointA = transform.position;
		while(true)
		{
			if(transform.position.y > pointA.y)
			{
				direction=-1;
			}
			else if(transform.position.y < pointB.position.y)
			{
				direction = 1;
			}
			float deltaTime = Time.smoothDeltaTime * 60;
			transform.Translate(0,direction * speed * deltaTime,0);
			yield return 0;
		}	
	}
}
