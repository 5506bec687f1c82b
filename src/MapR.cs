/*
 * Holds one map's settings and stores its unlock flag and per-level star ratings in PreviewLabs
 * PlayerPrefs. Each key is a prefix plus spriteName, so two maps with the same sprite name would
 * share saved state.
 */
using UnityEngine;

public class MapR : UnityEngine.Object {

	public string name;
	public string spriteName;
	public int index;
	public int price;
	public int playerPosCount;
	public bool active;
	public GameObject pref;
	public bool[] posPlayerAtUp = new bool[5];

	public const string MapLv = "M.lv";
	public const string MapActive = "M.active";
	public const string MapRank = "M.rank";


	public string getName(){
		return GameR.Instance.GetCharStr (name);
	}

	public string getDesc(){
		return GameR.Instance.GetCharStr (name + "Desc");
	}
	
	public void setName(string name){
		this.name = name;
	}
	
	public string getSpriteName(){
		return spriteName;
	}
	
	public void setSpriteName(string spriteName){
		this.spriteName = spriteName;
	}
	
	public int getIndex(){
		return index;
	}
	
	public void setIndex(int index){
		this.index = index;
	}
	
	public int getPrice(){
		return price;
	}
	
	public void setPrice(int price){
		this.price = price;
	}

	public bool isActive ()
	{
		return active;
	}

	public void setActive (bool active)
	{
		this.active = active;
        // Flushes at once so the unlock is written to storage straight away. With spriteName map1
        // the key is M.activemap1.
        PreviewLabs.PlayerPrefs.SetBool(MapActive + this.spriteName, this.active);
        PreviewLabs.PlayerPrefs.Flush();
	}

	public GameObject getPref()
	{
		return pref;
	}

	public void setPref(GameObject go)
	{
		this.pref = go;
	}

	public void setMapRank(int level,int stars)
	{
        // The key joins prefix, sprite name and level as text: map2 at level 3 gives M.rankmap23.
        PreviewLabs.PlayerPrefs.SetInt(MapRank + this.spriteName + level, stars);
        PreviewLabs.PlayerPrefs.Flush();
	}

	public int getMapRank(int level)
	{
		// Returns 0 stars when nothing has been saved for that level.
		return PreviewLabs.PlayerPrefs.GetInt (MapRank + this.spriteName + level, 0);
	}

	public void initMap()
	{
        this.active = PreviewLabs.PlayerPrefs.GetBool (MapActive + this.spriteName, false);
	}
}
