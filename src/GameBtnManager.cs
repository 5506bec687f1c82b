/*
 * Draws cross-promotion ads with immediate-mode GUI. The ad list comes from a cached WL.wat file
 * and is then refreshed through AdsWL.getAds. Banners with adtype 0 are laid out in a row whose
 * start point depends on the game state. Full-screen ads with adtype 1 appear centred, limited by
 * a time interval and a show count. Start also records the first-play date, and the download
 * methods fetch each ad image into the platform folder.
 */
using System;
using System.IO;
using System.Text;
using LitJson;
using UnityEngine;
using gmgame;
using PreviewLabs;

public class GameBtnManager : MonoBehaviour {
	
	public static GameBtnManager gameBtnManager;
	
	public Texture2D gameImg;
	/// <summary>
	/// Scaled copies of the inspector textures, so resizing never alters the shared assets.
	/// </summary>
	private Texture2D gameImgTmp;
	public Texture2D gameClose;
	private Texture2D gameCloseTmp;
	
	public static AdsWL adsWL = new AdsWL();
	/// <summary>
	/// Reset in every OnGUI pass and advanced as each banner is drawn.
	/// </summary>
	private float startx = 20;
	private float starty = 10;
	private float space = 10;
	/// <summary>
	/// Layout scale against an 800x480 reference. yScale is then forced to xScale to keep
	/// proportions: a 1600x900 screen gives 2 and 1.875, and both become 2.
	/// </summary>
	public static float xScale = 0.0f;
	public static float yScale = 0.0f;
	/// <summary>
	/// Zero means no full-screen ad has been shown yet, so the first one needs no interval.
	/// </summary>
	private float preShowTime;
	/// <summary>
	/// Blocks a new full-screen ad until the current one is closed.
	/// </summary>
	private bool bSwitchPage = true;
	private bool bShowFullAds = false;
	/// <summary>
	/// The name of the full-screen ad that is showing.
	/// </summary>
	private string fullAdName;
	
	// Use this for initialization
	void Start () {
		xScale = Screen.width / 800f;
		yScale = Screen.height / 480f;
		yScale = xScale;
		gameBtnManager = this;
		
		FileManager file = new FileManager ();
		try {
			// A missing or unreadable cache is only logged, and the online fetch below still runs.
			byte[] datasGWL = file.ReadFile(file.PathForFile("WL.wat"));
			string result = Encoding.Default.GetString(datasGWL);
			adsWL.ParseWeaponsXml(result);
			AdsWL.gameWLManager.loadTextures();
		}
		catch(Exception ex) {
			Debug.Log (ex.ToString());
		}
		
		StartCoroutine(adsWL.getAds());
		
		gameImgTmp = (Texture2D)Instantiate(gameImg);
		// Fallback image sized 60 reference units square, so xScale 2 gives 120x120 pixels.
		TextureScale.Bilinear(gameImgTmp,(int)(60 * xScale),(int)(60 * yScale));
		gameCloseTmp = (Texture2D)Instantiate(gameClose);
		TextureScale.Bilinear(gameCloseTmp,(int)(45 * xScale),(int)(46 * yScale));
		
		int differDays = Sign.DifferDays ();
		// The first-play date is stored once, and only while Sign.DifferDays returns 6 or less.
		if (differDays <= 6)
		{
			bool bFirstGame = PreviewLabs.PlayerPrefs.GetBool("FirstGame", true);
			if (bFirstGame)
			{
				DateTime dt = System.DateTime.Now;
				PreviewLabs.PlayerPrefs.SetString ("FirstGameTime", dt.ToShortDateString());
				PreviewLabs.PlayerPrefs.SetBool("FirstGame", false);
			}
		}
	}
	
	void OnGUI () 
	{
		if (AdsWL.bUpdateImageToBtn)
		{
			// Reloads ad textures once when AdsWL raises the update flag.
			AdsWL.gameWLManager.loadTextures();
			AdsWL.bUpdateImageToBtn = false;
		}
		// Picks the row start point by game state; pause and quick game-over use the gameplay
		// position.
		switch(GameR.gameState)
		{
			case GameState.MENU:
			startx = AdsWL.gameWLManager.menuShowPos.x * xScale;
			starty = AdsWL.gameWLManager.menuShowPos.y * yScale;
			break;
			
			case GameState.EXIT:
			startx = AdsWL.gameWLManager.exitShowPos.x * xScale;
			starty = AdsWL.gameWLManager.exitShowPos.y * yScale;
			break;
			case GameState.GAMEPLAY:
			case GameState.QGAMEOVER:
			case GameState.PAUSE:
			startx = AdsWL.gameWLManager.playShowPos.x * xScale;
			starty = AdsWL.gameWLManager.playShowPos.y * yScale;
			break;
			default:
			startx = AdsWL.gameWLManager.storeShowPos.x * xScale;
			starty = AdsWL.gameWLManager.storeShowPos.y * yScale;
			
			break;
		}
		
		// Banner gap is 5 reference units.
		space = 5 * xScale;
		for (int i = 0; i < AdsWL.gameWLManager.gameWLS.Count; i++) {
			GameWL gamewl = (GameWL)AdsWL.gameWLManager.gameWLS[i];
			if (gamewl.adtype == 0)
			{
				switch(GameR.gameState)
				{
					case GameState.MENU:
					if(gamewl.bMenuShow){
						ShowAdsBtn(gamewl);
					}
					break;	
						
					case GameState.EXIT:
					if(gamewl.bExitShow){
						ShowAdsBtn(gamewl);
					}
					break;
						
					case GameState.GAMEPLAY:
					case GameState.QGAMEOVER:
					case GameState.PAUSE:
					if(gamewl.bPlayShow){
						ShowAdsBtn(gamewl);
					}
					break;
					
					default:
					
					if(gamewl.bStoreShow){
						ShowAdsBtn(gamewl);
					}
					break;
				}
				
			} else if (gamewl.adtype == 1 && GameR.gameState != GameState.MENU && gamewl.texture != null) {
				
				if (bSwitchPage) {
					// With showinterval 60 and a close at t=100, the next full-screen ad can open
					// after t=160, if hasShowCount is still below showcount.
					if (preShowTime == 0 || Time.time - preShowTime > gamewl.showinterval) {
						if (gamewl.hasShowCount < gamewl.showcount) {
							bShowFullAds = true;
							bSwitchPage = false;
							preShowTime = Time.time;
							gamewl.hasShowCount++;
							fullAdName = gamewl.name;
						}
					}
				}
				
				if (bShowFullAds && gamewl.name == fullAdName)
				{
					ShowAdsFullads(gamewl);
				}
			}
		}
	}
	
	private void ShowAdsFullads(GameWL gamewl) {
		FileManager file = new FileManager ();
		Texture2D tex2d = null;
		if (gamewl.texture != null)
			tex2d = gamewl.texture;
		else
			tex2d = gameImgTmp;
		
		// The close button sits at the top-right corner of the centred image and is tested first,
		// so a click there closes rather than opens. Example: an 800-wide screen, a 400-wide image
		// and a 45-wide close button place the image at x=200 and the button at x=555.
		if (GUI.Button (new Rect ((Screen.width - tex2d.width) * 0.5f + tex2d.width - gameCloseTmp.width,(Screen.height - tex2d.height) * 0.5f,gameCloseTmp.width,gameCloseTmp.height), ""))
		{
			preShowTime = Time.time;
			bShowFullAds = false;
			bSwitchPage = true;
		}
		
		else if(GUI.Button (new Rect ((Screen.width - tex2d.width) * 0.5f,(Screen.height - tex2d.height) * 0.5f,tex2d.width,tex2d.height), ""))
		{
			// Package values starting with "http" open as a URL; any other value goes to
			// U3dCallAndroid.OpenDownload.
			if (gamewl.package.StartsWith("http")) 
			{
				Application.OpenURL (gamewl.package);
			} 
			else 
			{
				U3dCallAndroid.OpenDownload(gamewl.package);
			}
		}
		
		// Textures are drawn after the empty-label buttons, so the images cover the button areas.
		GUI.DrawTexture(new Rect((Screen.width - tex2d.width) * 0.5f,(Screen.height - tex2d.height) * 0.5f,tex2d.width,tex2d.height), tex2d);
		GUI.DrawTexture (new Rect((Screen.width - tex2d.width) * 0.5f + tex2d.width - gameCloseTmp.width,(Screen.height - tex2d.height) * 0.5f,gameCloseTmp.width,gameCloseTmp.height),gameCloseTmp);
		
	}
	
	private void ShowAdsBtn(GameWL gamewl) { 
		FileManager file = new FileManager ();
		Texture2D tex2d = null;
		if (gamewl.texture != null)
			tex2d = gamewl.texture;
		else
			tex2d = gameImgTmp;
		if (GUI.Button (new Rect (startx,starty,tex2d.width,tex2d.height), "")) 
		{
			if (gamewl.package.StartsWith("http")) 
			{
				Application.OpenURL (gamewl.package);
			} 
			else 
			{
				U3dCallAndroid.OpenDownload(gamewl.package);
			}
		}
		GUI.DrawTexture (new Rect (startx,starty,tex2d.width,tex2d.height), tex2d);
		// Moves the next banner right by this image's width plus the gap.
		startx += tex2d.width;
		startx += space;
	}
	
	public void DownloadImg (GameWL gamewl) {
		FileManager file = new FileManager ();
		string filePath = file.PathForFile(gamewl.filename);
		// Skips names whose resolved path falls outside the base folder.
		if (!IsInsideBaseFolder(file, filePath)) {
			Debug.Log ("Skipping download to " + filePath);
			return;
		}
		StartCoroutine(file.DownloadFile(gamewl.img, filePath));
	}
	
	private static bool IsInsideBaseFolder (FileManager file, string filePath) {
		// GetFullPath resolves ".." segments, so a filename like "../x" ends up outside the base
		// and fails the check.
		string basePath = Path.GetFullPath(file.PathForFile(""));
		string separator = Path.DirectorySeparatorChar.ToString();
		// The trailing separator stops a sibling folder such as "Foobar" from matching the base
		// "Foo".
		if (!basePath.EndsWith(separator))
			basePath += separator;
		string fullPath = Path.GetFullPath(filePath);
		return fullPath.StartsWith(basePath, StringComparison.Ordinal);
	}
	
	/// <summary>
	/// Starts one download coroutine per ad entry and skips entries that fail the folder check.
	/// </summary>
	public void DownloadImg () {
		for (int i = 0; i < AdsWL.gameWLManager.gameWLS.Count; i++) {
			GameWL gamewl = (GameWL)AdsWL.gameWLManager.gameWLS[i];
			FileManager file = new FileManager ();
			string filePath = file.PathForFile(gamewl.filename);
			if (!IsInsideBaseFolder(file, filePath)) {
				Debug.Log ("Skipping download to " + filePath);
				continue;
			}
			StartCoroutine(file.DownloadFile(gamewl.img, filePath));
		}
	}
}
