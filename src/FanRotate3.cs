/*
 * Spins the object about its local up axis every physics step.
 */
using UnityEngine;

public class FanRotate3 : MonoBehaviour
{
	public float m_Speed = 10.0f;
	
	void FixedUpdate()
	{
		transform.RotateAround(transform.up, Time.deltaTime * m_Speed);
	}
}
