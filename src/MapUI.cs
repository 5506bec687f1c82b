/*
 * Drives the map-selection panel. Button clicks pick a map number, and ShowMapSelf shows or hides
 * the unlock widgets and makes an unlocked choice current in GameR.mapManager. The ShowSelectedMap
 * coroutine animates the preview swap, and bPress blocks new map clicks until the refill ends.
 */
using UnityEngine;
using System.Collections;

public class MapUI : MonoBehaviour {

	
	public static MapUI mapScript;
	
	public GameObject mapUI;
	public UISprite map;
	public UILabel unLockDesc;
	public GameObject unlockAllMap;
	public GameObject unlockOneMap;
	
	private float fillStep = 0.01f;
	private bool bChange, bOpen;
	
	private string mapName;

    /// <summary>
    /// Static, so the last chosen map outlives this panel. mapIndex is 1-based.
    /// </summary>
    static int mapIndex = 1;
    static int activeMapIndex = 1;
	
	private bool bPress = false;
	
	void Start () {
		mapScript = this;
		mapUI.SetActive(false);
	}

	void Update () {

	}

	public void MapBtnResponse(){
		string btnName = BtnClick.btnname;

		if (btnName.EndsWith ("Map")) {
			if (!bPress) {
				// A button named 3Map gives mapIndex 3.
				mapIndex = int.Parse(btnName.Replace ("Map", string.Empty));
				bChange = true;
				bPress = true;
				ShowMapSelf();
			} 
		} else if (btnName.Equals ("UnlockMapOne")) {
            GameR.mapManager.SetCurUnlockMap(GameR.mapManager.GetMapByIndex(mapIndex - 1));
		} else if (btnName.Equals ("BackBtn")) {
			mapUI.SetActive(false);
			RecommandEquiped.recommandEquipedScript.ShowRecommandEquiped(true);
		}
	}



	public void StartGame(){
		UpgradeTjUI.upgradeTjUIScript.ShowUpgradeTj(true);
	}
	
	IEnumerator ShowSelectedMap()
	{
		if (bChange) {
			map.fillAmount -= fillStep;
			fillStep += 0.01f;
			if (map.fillAmount < 0.02f) {
				map.spriteName = mapName;
				bChange = false;
				bOpen = true;
			}
		}
		if (bOpen) {		
			map.fillAmount += fillStep;
			fillStep -= 0.01f;
			if (map.fillAmount == 1f) {
				bOpen = false;
				bPress = false;
			}
		}

		// Runs one animation step every 0.05 s and starts itself again until both phases end,
		// rather than looping.
		yield return new WaitForSeconds (0.05f);

		if (!bChange && !bOpen) {
			yield break;
		}
		StartCoroutine(ShowSelectedMap());
	}

	public void ShowMap (bool bShow)
	{
		if (bShow) {
            // Reset to 1, but ShowMapSelf then makes the last picked map current if it is
            // unlocked.
            GameR.mapManager.curMapIndex = 1;
            mapUI.SetActive(true);
			GameR.SetGameState(GameState.MAP);
			bChange = true;
			bPress = true;
			ShowMapSelf();
		} else {
			mapUI.SetActive (false);
		}
	}

	public void ShowMapSelf()
	{
		int count = 0;
		mapName = "map" + mapIndex;
		MapR map;
		for(int i = 0; i < 5; i++)
		{
			map = GameR.mapManager.GetMapByIndex(i);
			if(map.active){
				count++;
			}
		}
		// The unlock-all offer shows only while fewer than two of the five maps are unlocked.
		if (count >= 2) {
			unlockAllMap.SetActive(false);
		} else {
			unlockAllMap.SetActive(true);
		}

		map = GameR.mapManager.GetMapByIndex(mapIndex - 1);
		// A locked choice only opens the unlock widgets and leaves the current map unchanged.
		if (!map.active) {

			unLockDesc.transform.parent.gameObject.SetActive(true);
			unlockOneMap.SetActive(true);
		} else {

			unLockDesc.transform.parent.gameObject.SetActive(false);
            GameR.mapManager.SetCurMapIndex(mapIndex);
			unlockOneMap.SetActive(false);	
		}
        Debug.Log("GameR.mapManager.SetCurMapIndex:" + GameR.mapManager.curMapIndex);
		StartCoroutine(ShowSelectedMap());
	}
	
	void OnDestroy()
	{
		mapScript = null;
		print("Map UI Destroy");
	}
}
