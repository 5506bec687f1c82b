/*
 * Half a second after start, makes this NGUI panel's scale uniform while keeping its on-screen
 * clipping. Its x and y scale ratios are folded into clipRange, and the child is detached during
 * the change so the child keeps its world transform.
 */
using UnityEngine;

public class SubPanelPosition : MonoBehaviour {
	
	// 屏幕摆放方向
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
		// 记录父对象
		parent = transform.parent;
		child = transform.GetChild(0);
		
		PanelScript = transform.GetComponent<UIPanel>();
		
		// 取消绑定的时候，先让自身与父亲对象分离，然后再让孩子与自身分离
		transform.parent = null;
		child.parent = null;
		
		//得到面板A的宽与高的比率,调用NGUI里面的
		rateX = transform.localScale.x / transform.localScale.z;
		rateY = transform.localScale.y / transform.localScale.z;
		
		// 面板A的裁切，父对象没有，后代都没有裁切。自己本身可以有。后代有，结果这后代叠加
		PanelScript.clipRange = new Vector4(PanelScript.clipRange.x*rateX, PanelScript.clipRange.y*rateY, PanelScript.clipRange.z*rateX, PanelScript.clipRange.w*rateY);
		
		//得到缩放比
		ScaleSize = transform.localScale.z;
		transform.localScale = new Vector4(ScaleSize, ScaleSize, ScaleSize ,ScaleSize);
		
		// 恢复子对父对
		transform.parent = parent;
		
		// 恢复孩子为自身的孩子，孩子有自身的缩放，作用在自身上的裁切和比率值
		child.parent = transform;

	}
}
