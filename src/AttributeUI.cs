/*
 * Shows or hides the player statistics panel, refilling its labels and upgrade slider from
 * PlayerRManager.player and GameR.modeManager each time it is shown. Awake sets a static reference
 * to the live instance, and OnDestroy clears it.
 */
using UnityEngine;

public class AttributeUI : MonoBehaviour {

	public static AttributeUI attributeUIScript;
	public GameObject attributeObj;
	public UILabel cmode, zmode, emode, level;
	public UISlider defense;
	
	private void Awake() {
		attributeUIScript = this;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void AttributeBtnResponse() {
		string btnName = BtnClick.btnname;
		if(btnName.StartsWith("Upgrade")) {
			UpgradeUI.upgradeUIScript.ShowUpgrade(true);
		}
	}

	public void  ShowAttribute(bool bShow) {
		if(bShow){
			attributeObj.SetActive(true);
			PlayerR player = PlayerRManager.player;
			// Every letter a, b, c and d in the TJResult text is replaced, in that order, by the
			// wins, losses, kills and headshot count.
			cmode.text = GameStringR.TJResult.Replace("a",string.Empty+player.CWin).Replace("b",string.Empty+player.CLost).Replace("c",string.Empty+player.CKills).Replace("d",string.Empty+player.CHeadShots);
			emode.text = GameStringR.TJBestResult+player.EKills;
		
			zmode.text = "LV:"+GameR.modeManager.zombieModeLevel;
			level.text = string.Empty+PlayerRManager.player.level;
			#region Upgrade
			defense.value = PlayerRManager.player.levelUpgrade;
			#endregion
		}else{
			attributeObj.SetActive(false);	
		}
	}
	
	private void OnDestroy()
	{
		attributeUIScript = null;
		print("Weapon UI Destroy");
	}
}
