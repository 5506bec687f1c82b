/*
 * Fits the UI camera at startup to screens narrower than the 800 by 480 reference. When width over
 * height is below 800/480, the orthographic size is set to the reference ratio divided by the
 * device ratio. For example, 4:3 gives 1.667/1.333 = 1.25. Wider screens keep the camera's own
 * size.
 */
using UnityEngine;

[RequireComponent(typeof(UICamera))]
public class UIRootExtend : MonoBehaviour
{
	private float device_height;
	private float device_width;
    private readonly float standard_height = 480;
    private readonly float standard_width = 800;

	void Awake()
	{
        device_width = Screen.width;
        device_height = Screen.height;
        SetCameraSize();
	}

	private void SetCameraSize()
	{
		float standard_orthographicSize = 0;
            float standard_HW_Ratio = standard_width / standard_height;
            float device_HW_Ratio = device_width / device_height;
            if (device_HW_Ratio < standard_HW_Ratio)
            {
                standard_orthographicSize = standard_HW_Ratio / device_HW_Ratio;
                camera.orthographicSize = standard_orthographicSize;
            }
	}
}
