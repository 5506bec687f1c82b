/*
 * Once, one second after start, scales the NGUI panel's clip width and height by the AdjustGui
 * screen factors. It keeps the clip centre and sets the clip offset to tTran's world position
 * divided by the panel's world scale.
 */
using UnityEngine;

public class ScrollViewPanel : MonoBehaviour {
	public Transform tTran;
	
	void Start () {
		Invoke("AdjustSoftClip",1);
	}
	
	void Update () {
		
	}
	void AdjustSoftClip()
	{
		
		UIPanel panel=transform.GetComponent<UIPanel>();
			Transform tParent=transform.parent;
			// Detaching keeps the world transform, so the localScale read while unparented is the
			// panel's world scale.
			transform.parent=null;
			Vector3 pos=tTran.position;
			Vector3 scale=transform.localScale;
			Debug.Log("soft clip scale:" + (transform.localScale*1000000000));
			Debug.Log("panel.clipRange:" + panel.clipRange);
			Debug.Log("panel.clipOffset:" + panel.clipOffset);
			Debug.Log("tTran.position:" + tTran.position);
			transform.parent=tParent;
			
			Transform tp = tTran.parent;
			tTran.parent = null;
			Vector4 tclipRange = new Vector4();
			tclipRange.x=panel.clipRange.x;
			tclipRange.y=panel.clipRange.y;
			tclipRange.z=panel.clipRange.z * AdjustGui.xScale;
			tclipRange.w=panel.clipRange.w * AdjustGui.yScale;
			
			Debug.Log("AdjustGui.xScal:" + AdjustGui.xScale);
			panel.clipRange = tclipRange;
			Debug.Log("pos.x:" + pos.x);
			Debug.Log("scale.x:" + scale.x);
			Vector2 offset = new Vector2();
			// For example, a position x of 0.5 with a scale x of 0.0025 gives an offset x of 200.
			offset.x=pos.x/scale.x;
			offset.y=pos.y/scale.y;
			panel.clipOffset=offset;
			Debug.Log("panel.clipOffset:" + panel.clipOffset);
			
			tTran.parent = tp;
	}
}
