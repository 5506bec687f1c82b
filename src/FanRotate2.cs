/*
 * Spins the object about its local right axis every physics step.
 */
using UnityEngine;

public class FanRotate2 : MonoBehaviour
{
	public float m_Speed = 10.0f;
	
	void FixedUpdate ()	
	{
		transform.RotateAround(transform.right, Time.deltaTime * m_Speed);
	}
}
