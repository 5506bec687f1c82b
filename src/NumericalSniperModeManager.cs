/*
 * Static tuning numbers for sniper mode.
 */
using UnityEngine;

public class NumericalSniperModeManager {
		public static float geHp()
		{
				return 100;
		}
		
		public static float getAtk()
		{
				return Random.Range(45, 55);
		}
	
		public static float getDefense()
		{
				return 1;
		}
	
		
		public static int rewardCoins(int kill,int headkill,int ai){
				
			if(kill + headkill == 0){
					return 0;
			}	
			// The ai term multiplies and divides by the same kill total, which leaves ai itself.
			// For example, 2 kills, no headshots and ai 30 give 14 + 30 + 10 = 54.
			int get = (int)(kill * 7 + headkill * 7 * 1.2f + ai * (kill + headkill) / (kill + headkill) + 5 * (kill + headkill));		
			return get;
					
		}
	
		public static float getHitRate(int ai)
		{			
				// ai 50 gives 0.2 + 0.2 = 0.4.
				return 0.2f + (0.004f * (float)ai);
		}
			
		public static float getPlayerAtk(int wpIndex)
		{
				return GameR.weaponManager.GetWeapon(wpIndex).attackPower;
		}
	
		//玩家100血
		public static float getPlayerDefense(int plevel)
		{
				return 0;
		}
		public static float getAttackTimeInterval()
		{
				return 1;
		}
}
