/*
 * Builds the fixed list of five maps, each restoring its saved unlock state, and tracks which map
 * is current so its level prefab can be created in the scene. curMapIndex is 1-based while
 * GetMapByIndex and the maps list are 0-based, so GetCurMap and CreateMap subtract one.
 * setMapsRref must attach the prefabs before CreateMap can instantiate anything.
 */
using UnityEngine;
using System;
using System.Collections;

public class MapManagerR {

	GameResR gameRes;

	public MapR curUnlockMap;
	public ArrayList maps = new ArrayList();

	/// <summary>
	/// The constructor runs InitMaps, which overwrites this with 1.
	/// </summary>
	private int currentMapIndex = 3;

	public int[] mapMaping = {
		9,10,
		7,8,
		5,6,
		11,12,
		13,14
	};

	public MapManagerR()
	{
		InitMaps ();
	}

	public int curMapIndex
	{
		get { return currentMapIndex; }
		set { currentMapIndex = value; }
	}

	public void SetCurMapIndex(int cmi)
	{
		curMapIndex = cmi;
	}

	public int GetCurMapIndex(){

		return curMapIndex;
	}

	public MapR GetCurMap()
	{
		return (MapR)maps [curMapIndex - 1];
	}

	public MapR GetMapByIndex(int index)
	{
		return (MapR)maps [index];
	}

	public void InitMaps()
	{
		MapR map = new MapR ();
		map.setName ("SecretDepot");
		map.setIndex (0);
		map.setPrice (20000);
		map.setSpriteName("map1");
		map.playerPosCount = 5;
		// setActive(true) saves the unlocked state before initMap reads it back, so the first four
		// maps always load as unlocked. The fifth keeps whatever was saved and defaults to locked.
		map.setActive (true);
		map.initMap ();
		maps.Add(map);

		map = new MapR();
		map.setName ("WildCanyon");
		map.setIndex (1);
		map.setPrice (20000);
		map.setSpriteName("map2");
		map.playerPosCount = 5;
		map.setActive (true);
		map.initMap ();
		maps.Add(map);

		map = new MapR();
		map.setName ("DeathBlock");
		map.setIndex (2);
		map.setPrice (20000);
		map.setSpriteName("map3");
		map.playerPosCount = 5;
		map.setActive (true);
		map.posPlayerAtUp [0] = true;
		map.initMap ();
		maps.Add(map);

		map = new MapR ();
		map.setName ("GhostShip");
		map.setIndex (3);
		map.setPrice (21000);
		map.setSpriteName("map4");
		map.playerPosCount = 5;
		map.setActive (true);
		map.posPlayerAtUp [1] = true;
		map.posPlayerAtUp [3] = true;
		map.initMap ();
		maps.Add (map);

		map = new MapR();
		map.setName ("map5");
		map.setIndex (4);
		map.setPrice (22000);
		map.setSpriteName("map3t");
		map.playerPosCount = 5;
		map.initMap ();
		maps.Add (map);

		curMapIndex = 1;
	}

	public void CreateMap()
	{
		GameObject go = (GameObject)UnityEngine.Object.Instantiate (((MapR)maps [curMapIndex - 1]).getPref ());
		Debug.Log (go.name);
		// Static batching merges the new map's static child meshes into combined meshes.
		StaticBatchingUtility.Combine (go);
	}


	public void ClearAllMaps()
	{
		GameObject[] obss = GameObject.FindGameObjectsWithTag ("MAP");
		foreach (GameObject mapObject in obss) {
			UnityEngine.Object.Destroy (mapObject.gameObject);
		}
	}

	public void SetCurUnlockMap(MapR map)
	{
		this.curUnlockMap = map;
	}

	public void UnlockAllMaps ()
	{
        for (int i = 0; i < maps.Count; i++)
        {
			((MapR)maps[i]).setActive (true);
        }
	}

	public void setMapsRref(GameObject[] mapsO)
	{
		// Pairs prefabs with maps by array position, so the order of mapsO must match the order of
		// the maps list.
		for (int i = 0; i < mapsO.Length; i ++) {
			((MapR)maps [i]).setPref (mapsO [i]);
		}
	}

	public int getZombieModeMap(int level)
	{  
		// Levels repeat every ten. Level 1 and level 11 both read mapMaping[0] = 9 and return 10.
		// The C# remainder keeps the sign, so level must be 1 or more.
		int realLevel = (level - 1) % 10;
		return mapMaping [realLevel] + 1;
	}
}
