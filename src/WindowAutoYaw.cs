/*
 * Tilts a UI window around its vertical axis according to its horizontal place in the UI camera's
 * view. Viewport x 0 gives -yawAmount, 0.5 gives none, and 1 gives +yawAmount. Disabling the
 * window restores its rotation.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Examples/Window Auto-Yaw")]
public class WindowAutoYaw : MonoBehaviour
{
	public int updateOrder = 0;
	public Camera uiCamera;
	public float yawAmount = 20f;

	Transform mTrans;

	void OnDisable () { mTrans.localRotation = Quaternion.identity; }

	void OnEnable ()
	{
		if (uiCamera == null) uiCamera = NGUITools.FindCameraForLayer(gameObject.layer);
		mTrans = transform;
	}

	void Update ()
	{
		if (uiCamera != null)
		{
			Vector3 pos = uiCamera.WorldToViewportPoint(mTrans.position);
			mTrans.localRotation = Quaternion.Euler(0f, ((pos.x * 2f) - 1f) * yawAmount, 0f);
		}
	}
}
