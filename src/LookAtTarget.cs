/*
 * In LateUpdate, after other objects have moved, turns the object a step toward the target each
 * frame.
 */
using UnityEngine;

/// <summary>
/// This script makes the attached object smoothly face the specified target.
/// </summary>

[AddComponentMenu("NGUI/Examples/Look At Target")]
public class LookAtTarget : MonoBehaviour
{
    public int level;

    public Transform target;
	public float speed = 8f;
	
	Transform mTrans;
	
	void Start () { mTrans = transform; }
	
	void LateUpdate ()
	{
		if (target != null)
		{
			// Direction to the target
			Vector3 dir = target.position - mTrans.position;
			float mag = dir.magnitude;

			// Skips near-zero distances, where LookRotation has no usable direction.
			if (mag > 0.001f)
			{
				Quaternion lookDir = Quaternion.LookRotation(dir);
				// With speed 8 at 60 fps, each frame covers about 0.13 of the remaining turn; the
				// clamp caps the step at the full turn.
				mTrans.rotation = Quaternion.Slerp(mTrans.rotation, lookDir, Mathf.Clamp01(speed * Time.deltaTime));
			}
		}
	}
}
