/*
 * Picks a random not-yet-active weapon from WR1, falls back to WR2, and returns -1 when every
 * listed weapon is active.
 */
using UnityEngine;
using System.Collections;

public class WeaponRecommend  {
	
	public static int[] WR1 ={2};
	public static int[] WR2 ={1};
	/// <summary>
	/// Shared scratch list cleared on each public call. The WR2 pass runs only when WR1 added
	/// nothing, so it starts empty.
	/// </summary>
	public static System.Collections.ArrayList wrAl=new System.Collections.ArrayList();
	
	public static int getRecommendWeaponIndex(){
		wrAl.Clear();
		int index= getRecommendWeaponIndex(WR1);
		if(index==-1){
			index=getRecommendWeaponIndex(WR2);
		}
		
		return index;
	}
	
	private static int getRecommendWeaponIndex(int[] WR){
		for (int i = 0; i < WR.Length; i++)
		{
			WeaponR w=GameR.weaponManager.GetWeapon(WR[i]);
			if(w.active==false){
				wrAl.Add(WR[i]);
			}
		}
		
		if(wrAl.Count>0){
			int pick=Random.Range(0,wrAl.Count);
			return (int)wrAl[pick];
		}else{
			return -1;
		}
	}
	

}
