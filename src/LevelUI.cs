/*
 * Builds the zombie-mode level list in groups of seven. CreateMap clones a hidden template, one
 * clone for each seven unlocked levels or part of seven, and lets the grid lay them out.
 * ShowMapsInfo numbers the slots, shows each as locked or unlocked with zero to three stars and
 * moves the single selection marker onto ZombieQModeManager.curSelectLevel. Clicking an unlocked
 * slot selects it, repaints the list and opens LevelInfoUI; Back destroys the clones and returns
 * to the map screen.
 */
using UnityEngine;
using System.Collections;

public class LevelUI : MonoBehaviour {
	
	public static LevelUI levelUIScript;
	public GameObject levelUI;
	public Transform mapSprite;
	public UIGrid uiGrid;
	public Transform selected;
	//UIScrollView
	public UIScrollView sv;
	public Transform allTran;
	
	/// <summary>
	/// Holds the cloned map transforms; ClearMaps destroys them and empties the list before each
	/// rebuild.
	/// </summary>
	System.Collections.ArrayList mapsArray=new System.Collections.ArrayList();
	
	public static float preScrollView=-1;

	void Start () {
		levelUIScript=this;
		levelUI.SetActive(false);
	}
	
	void Update () {
	}
	
	public void ShowLevel(bool bShow){
		if(bShow){
			levelUI.SetActive(true);
			GameR.SetGameState(GameState.LEVEL);
			
			CreateMap();
			ShowMapsInfo();
		}else{
			levelUI.SetActive(false);
		}
		
	}
	
	public void CreateMap(){
		ClearMaps();
		
		// Rounds up the count of unlocked levels divided by seven: 15 gives two full groups plus a
		// remainder, so three groups; 0 gives none.
		int mapCount=GameR.modeManager.zombieModeLevel/7;
		if(GameR.modeManager.zombieModeLevel%7>0){
			mapCount++;
		}

		Debug.Log("GameR.modeManager.zombieModeLevel:"+GameR.modeManager.zombieModeLevel);

		Debug.Log("mapCount:"+mapCount+","+mapCount%7);
		
		mapSprite.gameObject.SetActive(false);
		for(int i=0;i<mapCount;i++){
			Transform map=Instantiate(mapSprite,mapSprite.position,mapSprite.rotation) as Transform;
			map.parent=mapSprite.parent;
			map.localScale=mapSprite.localScale;
			
			map.name=""+i+"MapSprite";
			map.gameObject.SetActive(true);
			
			mapsArray.Add(map);
		}
		uiGrid.repositionNow=true;
		uiGrid.Reposition();
		
	}
	
	public void ShowMapsInfo()
	{
		for(int i=0;i<mapsArray.Count;i++)
		{
			Transform map=(Transform)mapsArray[i];
			
			for(int j = 0; j < 7; j++)
			{
				// Group i, slot j holds level i*7+j+1, so group 1, slot 0 is level 8.
				int level=i*7+j+1;
				
				UILabel label=map.FindChild("Level"+(j+1)).FindChild("LevelNum").GetComponent<UILabel>();
				label.text=""+level;
				UISprite lev=map.FindChild("Level"+(j+1)).FindChild("LevelSprite").GetComponent<UISprite>();
				
				if(GameR.modeManager.zombieModeLevel>=level){
					lev.spriteName="LevelNormal";
					
					Transform starLeft = map.FindChild("Level"+(j+1)).FindChild("StarTrough").FindChild("StarLeft");
					Transform starMid = map.FindChild("Level"+(j+1)).FindChild("StarTrough").FindChild("StarMid");
					Transform starRight = map.FindChild("Level"+(j+1)).FindChild("StarTrough").FindChild("StarRight");
					// Stars are read for the current mode and map index; values outside 0 to 3
					// leave the stars as they were.
					switch(GameR.modeManager.getStars(GameR.modeManager.curMode,GameR.mapManager.curMapIndex-1,level))
					{
					case 0:
						starLeft.gameObject.SetActive(false);
						starMid.gameObject.SetActive(false);
						starRight.gameObject.SetActive(false);
						break;
					case 1:
						starLeft.gameObject.SetActive(true);
						starMid.gameObject.SetActive(false);
						starRight.gameObject.SetActive(false);
						break;
					case 2:
						starLeft.gameObject.SetActive(true);
						starMid.gameObject.SetActive(true);
						starRight.gameObject.SetActive(false);
						break;
					case 3:
						starLeft.gameObject.SetActive(true);
						starMid.gameObject.SetActive(true);
						starRight.gameObject.SetActive(true);
						break;
					default:
						break;
					}
				}
				else
				{
					lev.spriteName="LevelLock";
					map.FindChild("Level"+(j+1)).FindChild("StarTrough").gameObject.SetActive(false);
					
					Debug.Log("LevelLock");
				}
				
				if(ZombieQModeManager.curSelectLevel==level){
					// The selected slot's sprite is blanked and the one shared marker is
					// reparented under it, so it moves from slot to slot on each repaint.
					lev.spriteName="NULL";
					selected.parent=lev.transform;
					selected.localPosition=Vector3.zero;
					selected.localScale=Vector3.one;
				}
				
			}
		}
	}
	
	public void LevelBtnResponse(){
		string btn=BtnClick.btnname;
		if(btn.Equals("LevelSprite"))
		{
			// Reads the level number back from the LevelNum label beside the clicked sprite, which
			// is the text ShowMapsInfo wrote there.
			int level=int.Parse(UIButton.current.transform.parent.FindChild("LevelNum").GetComponent<UILabel>().text);
			if(level<=GameR.modeManager.zombieModeLevel){
				ZombieQModeManager.curSelectLevel=level;
				ShowMapsInfo();
				LevelInfoUI.levelInfoUIScript.ShowLevelInfo();
			}
		}
		else if(btn.Equals("BackSprite"))
		{
			levelUI.SetActive(false);
			MapUI.mapScript.ShowMap(true);
			ClearMaps();
		}
	}
	
	private void ClearMaps(){
		// The marker is moved out first so it is not destroyed along with the clone it was
		// parented to.
		selected.parent=mapSprite.parent;
		for(int i = 0; i < mapsArray.Count; i++){
			DestroyObject(((Transform)mapsArray[i]).gameObject);
		}
		mapsArray.Clear();
	}
	
}
