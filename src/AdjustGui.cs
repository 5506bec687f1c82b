/*
 * Scales every GUITexture tagged "GUI" from an 800x480 design layout to the current screen at
 * wake-up. It also stores the scale factors as statics for other scripts.
 */
using UnityEngine;

public class AdjustGui : MonoBehaviour {

	public static float xScale, yScale;

	// Use this for initialization
	void Awake () {
		xScale = Screen.width/800.0f;
		yScale = Screen.height/480.0f;
		
		GameObject[] gos = GameObject.FindGameObjectsWithTag("GUI");
		foreach(GameObject go in gos) {
			GUITexture guiT = go.GetComponent<GUITexture>();
			if (guiT) AdjustGuiTexture(guiT);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void AdjustGuiTexture(GUITexture guiTexture) {
		Rect tmp = guiTexture.pixelInset;
		bool bTmp = guiTexture.name.StartsWith("Arm");
		// Square insets and those whose name starts with "Arm" scale their height by xScale as
		// well, which keeps their shape. The others stretch with the screen height.
		if(tmp.width==tmp.height || bTmp){
			tmp.height *= xScale;
		}else{
			tmp.height *= yScale;
		}
		tmp.x *= xScale;
		tmp.y *= yScale;
		tmp.width *= xScale;
		if(tmp.width <1) 
			tmp.width = 1;
		if(tmp.height <1) 
			tmp.height = 1;
		guiTexture.pixelInset = tmp;
	}
}
