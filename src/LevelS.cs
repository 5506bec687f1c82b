/*
 * Lists the current map's sniper-mode levels twelve per page. ShowLevelS hides the store panels,
 * saves the previous game state and opens the page that holds the highest unlocked level.
 * ShowLevel paints each slot as unlocked, locked or selected. The button handler turns pages,
 * selects a level, goes back to the store or starts loading the map scene asynchronously. Play
 * copies the static curSelectLevel, as ShowLevel last left it, into GangsterManagerS.
 */
using UnityEngine;
using System.Collections;

public class LevelS : MonoBehaviour {
	
	public static LevelS levelScript;
	public GameObject levelObj;
	/// <summary>
	/// Stays -1 until ShowLevel first runs; after that it holds the highest unlocked level or the
	/// level that was clicked.
	/// </summary>
	public static int curSelectLevel=-1;
	
	public GameState preState;
	public UISprite map;
	public GameObject loading;
	public UILabel mapName;
	public UILabel mapName_2;
	public UILabel mapDesc;
	public Transform level;
	
	int levelCount=12;
	int curPage;
	public static string LScene="map";
	int selectedLevel=1;
	
	public GameObject BigGiftPacksBtn8;
	
	void Start () {
		levelScript=this;
		ShowLevelS(false);
	}
	
	void Update () {
	}
	
	public void ShowLevelS(bool bShow){
		if(bShow){
			
		if(PlayerPrefs.GetInt("isguideover",0)==0){
			Store.storeScript.guideinmap.SetActive(false);
			Store.storeScript.guideinlevel.SetActive(true);
		}
			
			Store.storeScript.ShowOrHideButton(false);
			Store.storeScript.bigGiftBtn01Obj.SetActive(false);
			Store.storeScript.bigGiftBtn02Obj.SetActive(false);
			Store.storeScript.signBtn.SetActive(false);
			
			loading.SetActive(false);
			Store.storeScript.ShowWeapon(false);
			Store.storeScript.ShowMap(false);
			Store.storeScript.ShowShop(false);
			Store.storeScript.ShowDefense(false);
			Store.storeScript.ShowSet(false);
			
			// Saved so that Back can reopen the store in whichever state opened this screen.
			preState=GameR.gameState;
			GameR.SetGameState(GameState.LEVEL);
			
			// curMapIndex is treated as a 1-based map number: index lookups subtract one, while
			// sprite and scene names use it as it is.
			mapName.text = ""+GameR.mapManager.GetMapByIndex(GameR.mapManager.curMapIndex-1).getName();
			mapName_2.text = mapName.text;
			mapDesc.text=GameR.mapManager.GetMapByIndex(GameR.mapManager.curMapIndex-1).getDesc();
			
			int sniperModeLevel=GameR.modeManager.getSniperModeLevel(GameR.mapManager.curMapIndex-1);
			// Finds the page of the highest unlocked level. For 12, the division gives page 1, but
			// level 12 is the last slot of page 0, so exact multiples step back one page; 13 stays
			// on page 1.
			curPage=sniperModeLevel/levelCount;
			if(sniperModeLevel>0&&sniperModeLevel%levelCount==0){
				curPage--;
			}
			
			map.spriteName="map"+GameR.mapManager.curMapIndex;
			
			ShowLevel(false);
			
			levelObj.SetActive(true);
		}else{
			levelObj.SetActive(false);
		}
	}
	
	public void LevelBtnResponse(){
		string btn=BtnClick.btnname;
		if("Pre".Equals(btn)){
			if(curPage>0){
				curPage--;
				ShowLevel(false);
			}
		}else if("Next".Equals(btn)){
			// Next has no upper limit; pages beyond the unlocked levels show only locked slots.
			curPage++;
			ShowLevel(false);
		}else if(btn.StartsWith("Level")){
			// Button "Level3" on page 2 maps to level 3 + 12*2 = 27, which is selected only if it
			// is unlocked.
			int level=int.Parse(btn.Replace("Level",""))+levelCount*curPage;
			
			int sniperModeLevel=1;
			
			sniperModeLevel=GameR.modeManager.getSniperModeLevel(GameR.mapManager.curMapIndex-1);
			
			if(level<=sniperModeLevel){
				selectedLevel=level;
				ShowLevel(true);
				GangsterManagerS.curSelectLevel=curSelectLevel;
				
				Recommended.instance.ShowRecommend(false);
			}
			
		}else if("Back".Equals(btn)){
			
			ShowLevelS(false);
			Store.storeScript.ShowStore(true,preState);
		}else if("Play".Equals(btn)){
			
			GangsterManagerS.curSelectLevel=curSelectLevel;
			
			loading.SetActive(true);
			StartCoroutine(loadScene());
			
		}else if("BigGiftPacksBtn8".Equals(btn)){
			
			BuyBigGiftPacks.instance.ShowAward(BuyBigGiftPacks.AwardType.AwardType03);
		}
		else if(Store.storeScript.StoreBtnResponse()){
			ShowLevelS(false);
		}
	}
	
	private void ShowLevel(bool bSelectedLevel){
		for(int i=0;i<levelCount;i++){
			int curLevel=(curPage*levelCount)+i+1;
			
			UILabel label=level.FindChild("Level"+(i+1)).FindChild("Label").GetComponent<UILabel>();
			label.text=""+curLevel;
			
			UISprite lev=level.FindChild("Level"+(i+1)).GetComponent<UISprite>();
			int sniperModeLevel=GameR.modeManager.getSniperModeLevel(GameR.mapManager.curMapIndex-1);
			
			label.gameObject.SetActive(true);
			
			if(sniperModeLevel>=curLevel){ //解锁
				lev.spriteName="box5";
			}else{ //没解锁
				lev.spriteName="6";
			}
			
			if(!bSelectedLevel){
				// Without a click, the highlight falls on the highest unlocked level.
				curSelectLevel=sniperModeLevel;
			}else{
				curSelectLevel=selectedLevel;
			}
			
			if(curSelectLevel==curLevel){
				lev.spriteName="box6";
			}
		}
		
		if(GameR.weaponManager.GetWeapon(5).active){
			BigGiftPacksBtn8.SetActive(false);
		}else{
			BigGiftPacksBtn8.SetActive(true);
		}
	}
	
	IEnumerator loadScene(){
		LScene="map"+GameR.mapManager.curMapIndex;
		GameR.async = Application.LoadLevelAsync(LScene);
		yield return GameR.async;
	}
	
}
