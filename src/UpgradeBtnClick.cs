/*
 * Tracks an NGUI button's held state in a static flag, set on press and cleared on release or
 * click, which the upgrade screens poll every frame.
 */
using UnityEngine;

public class UpgradeBtnClick : MonoBehaviour {
	
	public  static bool bUpgradeBtnPressed = false;
	
	void Start () {
	}

	
	public void OnPress(bool isPressed)
	{
        if(isPressed)
        {
		bUpgradeBtnPressed = true;
	    }
	    else
	    {
		bUpgradeBtnPressed = false;
	    }
	}   

	
	public void OnClick()
	{
		bUpgradeBtnPressed = false;
	} 
	


}
