/*
 * Static tuning numbers for knife mode.
 */
using UnityEngine;

public class NumericalKnifeModeManager {
		public static float geHp()
		{
				return 100;
		}
		
		public static float getAtk()
		{
				// Attack runs from 10 to 24, since the int upper bound is exclusive.
				return Random.Range(10, 25);
		}
	
		public static float getDefense()
		{
				return 1;
		}

	
		public static int rewardCoins(int kill,int headkill,int ai){
				
			if(kill + headkill == 0){
					return 0;
			}	
			// The reward is just kills plus headshots; ai plays no part.
			int get = kill + headkill;
					
			return get;
					
		}
	
		public static float getHitRate(int ai)
		{			
				// ai 50 gives 0.4 + 0.1 = 0.5.
				return 0.4f + (0.002f * (float)ai);
		}
	
		//玩家100血
		public static float getPlayerDefense(int plevel)
		{
				return 0;
		}
	
		public static float getAttackTimeInterval()
		{
				return 0.3f;
		}
		
		public static float getPlayerAtk(int wpIndex)
		{
			return GameR.weaponManager.GetWeapon(wpIndex).attackPower;
		}
}
