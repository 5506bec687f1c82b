/*
 * Keeps a static flag that is true while the camera slider is held and false once it is released
 * or clicked, for other scripts to read.
 */
using UnityEngine;

public class CameraSliderClick : MonoBehaviour
{
    public static bool bClickCameraSlider = false;

    public void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            bClickCameraSlider = true;
        }
        else
        {
            bClickCameraSlider = false;
        }
    }

    public void OnClick()
    {
        bClickCameraSlider = false;
    }

    public void OnRelease()
    {
        bClickCameraSlider = false;
    }
}
