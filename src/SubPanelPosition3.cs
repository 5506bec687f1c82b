/*
 * Scales this object's NGUI panel clip rectangle once, half a second after start, by the AdjustGui
 * screen factors: x and width use xScale, y and height use yScale.
 */
using UnityEngine;

public class SubPanelPosition3 : MonoBehaviour
{
	/*
	 * 屏幕方向
	 */
	public enum ScreenDirection
	{
		horizontal,
		vertical
	}

	Transform parent;//父物体
	Transform child;

	//偏移大小
	float ScaleSize;
	float rateX, rateY;
	
	UIPanel PanelScript;
			
	// Use this for initialization
	void Start()
	{
		// For example, a clip width of 400 with an xScale of 1.5 becomes 600.
		Invoke("SetPanel", 0.5f);
	}
	
	void SetPanel()
	{
		PanelScript = transform.GetComponent<UIPanel>();
		
		PanelScript.clipRange = new Vector4(PanelScript.clipRange.x * AdjustGui.xScale, PanelScript.clipRange.y * AdjustGui.yScale, PanelScript.clipRange.z * AdjustGui.xScale, PanelScript.clipRange.w * AdjustGui.yScale);
	}
}
