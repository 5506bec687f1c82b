/*
 * Fetches a promotion list from a remote server, stores it in the static GameWLManager, caches it
 * to a local file and starts image downloads. getAds posts a JSON description of the app.
 * getAdsRet then wraps the reply in an RMD (rc, msg, data), and when rc is 0 it passes the data
 * string to ParseWeaponsXml. The outcome is left in the static ret: -1 until a reply is handled or
 * when anything fails, otherwise the server's rc.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using LitJson;
using UnityEngine;
using System.Xml;

public class AdsWL
{

	public const string Server = "http://game.lansator.com/lansaTor/lansaTorWL";
	public static bool bTest = false;

	public static string session = null;
	
	public static int ret = -1;
	public static RMD rmd = null;
	public static GameWLManager gameWLManager = new GameWLManager();

	public static bool bUpdateImageToBtn = false;

	private void Reset2()
	{
		ret = -1;
	}

	private RMD getRMD(string postRet)
	{
		// The new RMD goes into the static rmd before parsing starts. If the JSON is malformed or
		// lacks a key, the fields set so far are kept and the partly filled object is returned.
		rmd = new RMD();
		try
		{
			Debug.Log(postRet);
			JsonData json = JsonMapper.ToObject(postRet);
			rmd.setRc(int.Parse(json["rc"].ToString()));
			rmd.setMsg(json["msg"].ToString());
			rmd.setData(json["data"]);
		}
		catch (System.Exception Ex)
		{
		}
		return rmd;
	}

	public IEnumerator getAds()
	{
		// After this reset, ret reads -1 until this request's reply is handled, and it stays -1
		// after a network error.
		Reset2();
		Hashtable reMap = new Hashtable();

		reMap.Add("ServerVersion", "1");
		reMap.Add("AppVersion", "1");
		reMap.Add("ApiLevel", "16");
		reMap.Add("PackageName", "com.ixdanex.shootsniper");
		reMap.Add("Language", Application.systemLanguage);
		reMap.Add("Platform", "Android");
		// Reports the id last parsed into gameWLManager, so the server can see which list version
		// this client holds.
		reMap.Add("AdsWLVersion", string.Empty + gameWLManager.id);
		reMap.Add("Test", string.Empty + bTest);
            
		string str = JsonMapper.ToJson(reMap);
		byte[] body = UTF8Encoding.UTF8.GetBytes(str);
		WWW www = new WWW(Server,body);
		// A WWW built with a body sends a POST. Yielding suspends the coroutine until the request
		// completes, so getAds has to be run as a coroutine.
		yield return www;
        if (null != www.error)
		{
			Debug.Log(www.error);
		}
		else
		{
			getAdsRet(www.text);
		}
	}

	private void getAdsRet(string postRet) {
		try
		{
			rmd = getRMD(postRet);
			Debug.Log(rmd.rc);
			Debug.Log(rmd.msg);
			Debug.Log(rmd.data);

			ret = rmd.rc;
			if(rmd.rc == 0) {
				string str = rmd.data.ToString();
				ParseWeaponsXml(str);

				FileManager fm = new FileManager();
				// The XML is written to WL.wat only after ParseWeaponsXml returns. A parse
				// exception jumps to the catch first, so bad data is never cached.
				fm.SaveNativeFile(Encoding.Default.GetBytes(str),fm.PathForFile("WL.wat"));

				GameBtnManager.gameBtnManager.DownloadImg();
			}
		}
		catch (System.Exception Ex)
		{
			// Any exception, from bad XML, the file save or the image download call, replaces the
			// server's rc with -1.
			ret = -1;
		}
	}
	
	//data 中解析weaponswl.xml
	public void ParseWeaponsXml(string text) {
		XmlDocument xml = new XmlDocument();
		// With no XmlResolver, the parser does not fetch external DTDs or entities.
		xml.XmlResolver = null;
		xml.LoadXml(text);

		// Expects a root "game" element; without it, xn is null and the exception propagates to
		// the caller. Children are matched by exact, case-sensitive name, and unknown ones are
		// ignored.
		XmlNode xn = xml.SelectSingleNode("game");
		XmlNodeList xnl = xn.ChildNodes;
		
		foreach (XmlNode xnf in xnl) 
		{
			if("id".Equals(xnf.Name)){
				Debug.Log(xnf.InnerText);
				gameWLManager.id = int.Parse(xnf.InnerText);
			}else if("MenuShowPos".Equals(xnf.Name)) {
				try
				{
					// The text is "x,y". For example, "120, 40" sets x=120 and y=40, and any
					// values after the second are ignored. A bad number stops parsing but keeps
					// any coordinate already set.
					string[] strs = xnf.InnerText.Split(',');
					for(int i=0;i<strs.Length;i++){
						switch(i){
						case 0:
							gameWLManager.menuShowPos.x = int.Parse(strs[i].Trim());
							break;
						case 1:
							gameWLManager.menuShowPos.y = int.Parse(strs[i].Trim());
							break;
						}
					}
					Debug.Log(gameWLManager.menuShowPos);
				}
				catch (System.Exception Ex)
				{
				}
			}else if("StoreShowPos".Equals(xnf.Name)) {
				try
				{
					string[] strs = xnf.InnerText.Split(',');
					for(int i=0;i<strs.Length;i++){
						switch(i){
						case 0:
							gameWLManager.storeShowPos.x = int.Parse(strs[i].Trim());
							break;
						case 1:
							gameWLManager.storeShowPos.y = int.Parse(strs[i].Trim());
							break;
						}
					}
					Debug.Log(gameWLManager.storeShowPos);
				}
				catch (System.Exception Ex)
				{
				}
			}else if("PlayShowPos".Equals(xnf.Name)) {
				try
				{
					string[] strs = xnf.InnerText.Split(',');
					for(int i=0;i<strs.Length;i++){
						switch(i){
						case 0:
							gameWLManager.playShowPos.x = int.Parse(strs[i].Trim());
							break;
						case 1:
							gameWLManager.playShowPos.y = int.Parse(strs[i].Trim());
							break;
						}
					}
					Debug.Log(gameWLManager.playShowPos);
				}
				catch (System.Exception Ex)
				{
				}
			}else if("ExitShowPos".Equals(xnf.Name)) {
				try
				{
					string[] strs = xnf.InnerText.Split(',');
					for(int i=0;i<strs.Length;i++){
						switch(i){
						case 0:
							gameWLManager.exitShowPos.x = int.Parse(strs[i].Trim());
							break;
						case 1:
							gameWLManager.exitShowPos.y = int.Parse(strs[i].Trim());
							break;
						}
					}
					Debug.Log(gameWLManager.exitShowPos);
				}
				catch (System.Exception Ex)
				{
				}
            }else if("ads".Equals(xnf.Name)){
                // Each "ad" child becomes a new GameWL that is added to gameWLManager. Fields that
                // are missing or fail to parse keep the GameWL defaults.
                foreach (XmlNode xn2 in xnf)
				{
					if("ad".Equals(xn2.Name)){
						GameWL gameWL = new GameWL();
						
						foreach (XmlNode xn3 in xn2) 
						{
							if("adtype".Equals(xn3.Name)) {
								try
								{
									gameWL.adtype = int.Parse(xn3.InnerText);
									Debug.Log(gameWL.bMenuShow);
								}
								catch (System.Exception Ex)
								{
								}
							}else if("name".Equals(xn3.Name)) {
								gameWL.name = xn3.InnerText;
								Debug.Log(gameWL.name);
							}else if("package".Equals(xn3.Name)) {
								gameWL.package = xn3.InnerText;
								Debug.Log(gameWL.package);
							}else if("img".Equals(xn3.Name)) {
								gameWL.img = xn3.InnerText;
								Debug.Log(gameWL.img);
							}else if("filename".Equals(xn3.Name)) {
								gameWL.filename = xn3.InnerText;
								Debug.Log(gameWL.filename);
							}else if("MenuShow".Equals(xn3.Name)) {
								try
								{
									gameWL.bMenuShow = bool.Parse(xn3.InnerText);
									Debug.Log(gameWL.bMenuShow);
								}
								catch (System.Exception Ex)
								{
								}
							}else if("StoreShow".Equals(xn3.Name)) {
								try
								{
									gameWL.bStoreShow = bool.Parse(xn3.InnerText);
									Debug.Log(gameWL.bStoreShow);
								}
								catch (System.Exception Ex)
								{
								}
							}else if("PlayShow".Equals(xn3.Name)) {
								try
								{
									gameWL.bPlayShow = bool.Parse(xn3.InnerText);
									Debug.Log(gameWL.bPlayShow);
								}
								catch (System.Exception Ex)
								{
								}
							}else if("ExitShow".Equals(xn3.Name)) {
								try
								{
									gameWL.bExitShow = bool.Parse(xn3.InnerText);
									Debug.Log(gameWL.bExitShow);
								}
								catch (System.Exception Ex)
								{
								}
							}else if("showinterval".Equals(xn3.Name)) {
								try
								{
									gameWL.showinterval = int.Parse(xn3.InnerText);
									Debug.Log(gameWL.bExitShow);
								}
								catch (System.Exception Ex)
								{
								}
							}else if("showcount".Equals(xn3.Name)) {
								try
								{
									gameWL.showcount = int.Parse(xn3.InnerText);
									Debug.Log(gameWL.showcount);
								}
								catch (System.Exception Ex)
								{
								}
							}
						}
						gameWLManager.addGameWL(gameWL);
					}
				}
			}
		}
	}
}
