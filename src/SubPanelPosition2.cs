/*
 * Half a second after start, makes this object's scale uniform, using its z value. The parent and
 * first child are detached during the change and then reattached, so the child keeps its world
 * size.
 */
using UnityEngine;

public class SubPanelPosition2 : MonoBehaviour {
	
	public enum ScreenDirection
	{
		horizontal,
		vertical
	};
	
	private Transform parent;
	private Transform child;
	
	private float  ScaleSize;       // 面板A的缩放尺寸
	
	private float rateX;            //子对象B的宽度和高度比率
	private float rateY;			 //子对象B的宽度和高度比率
	
	// 面板A的裁切脚本组件
	private UIPanel PanelScript;
	
	// Use this for initialization
	void Start () {
		
		Invoke("SetPanel",0.5f);
	}
	
	void SetPanel ()
	{
		parent = transform.parent;
		child = transform.GetChild(0);
		
		PanelScript = transform.GetComponent<UIPanel>();
		
		transform.parent = null;
		child.parent = null;
		
		rateX = transform.localScale.x / transform.localScale.z;
		rateY = transform.localScale.y / transform.localScale.z;
		
		ScaleSize = transform.localScale.z;

        // For example, scale (2,3,1) becomes (1,1,1); the Vector4 converts to Vector3.
        transform.localScale = new Vector4(ScaleSize, ScaleSize, ScaleSize, ScaleSize);

		transform.parent = parent;
		
		child.parent = transform;
	}
}
