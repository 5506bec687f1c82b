/*
 * Swaps a map preview one step per frame: it wipes the sprite's fill down, changes the sprite,
 * then fills it back. A MapChange call is ignored until the previous swap has finished.
 */
using UnityEngine;

public class MapTween : MonoBehaviour {

	public UISprite map;
	private float fillStep = 0.01f;
	private bool bChange, bOpen;
	private bool bPress = true;
	private string mapName;
	
	void Start () {
	
	}

	void Update () {
			
			if(bChange){
				map.fillAmount -= fillStep;
				// The steps grow 0.01, 0.02, 0.03…, so the wipe speeds up. The refill starts with
				// the large step reached here and slows down.
				fillStep += 0.01f;
				if(map.fillAmount < 0.01f){
					map.spriteName = mapName;
					bChange = false;
					bOpen = true;
				}
			}
			if(bOpen){		
				map.fillAmount += fillStep;
				fillStep -= 0.01f;
				if(map.fillAmount == 1f){
					bOpen = false;
					bPress = true;
				}
			}
	}
	
	public void MapChange1(){
		if(bPress){
			fillStep = 0.01f;
			bChange = true;
			mapName = "map1";
			bPress = false;
		}
	}

	public void MapChange2(){
		if(bPress){	
			fillStep = 0.01f;
			bChange = true;
			mapName = "map2";
			bPress = false;
		}
	}

	public void MapChange3(){
		if(bPress){
			fillStep = 0.01f;
			bChange = true;
			mapName = "map3";
			bPress = false;
		}
	}

	public void MapChange4(){
		if(bPress){
			fillStep = 0.01f;
			bChange = true;
			mapName = "map4";
			bPress = false;
		}
	}

	public void MapChange5(){
		if(bPress){
			fillStep = 0.01f;
			bChange = true;
			mapName = "map5";
			bPress = false;
		}
	}
}
