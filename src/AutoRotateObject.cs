/*
 * Loops the "idle1" animation and spins the object about its up axis at a random 40 to 60 degrees
 * per second. A click toggles the spin.
 */
using UnityEngine;

public class AutoRotateObject : MonoBehaviour
{
	private bool rotating;
	public int dir = 1;
	float speed = 50f;

	// Use this for initialization
	void Start ()
	{
		animation.GetClip("idle1").wrapMode = WrapMode.Loop;
		animation.Play("idle1");
		
		speed += Random.Range(-10f, 10f);
		rotating = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (rotating)
		{
			transform.Rotate(Vector3.up * speed * Time.deltaTime * dir);
		}
	}
	
	void OnMouseDown()
	{
		rotating = !rotating;
		// Direction flips only when spinning resumes, so each stop and start reverses it.
		if (rotating)
		{
			if (dir >= 0)
				dir = -1;
			else
				dir = 1;
		}
	}
}
