/*
 * Static tuning numbers for elite mode. Enemy attack grows with enemy number and level, and coin
 * rewards grow with level.
 */
using UnityEngine;


public class NumericalEliteModeManager {
		public static float geHp()
		{
				return 100;
		}
		
		public static float getAtk(int number,int level){
				float atk;
				// Example: number 11 at level 3 gives 7 * (1 + 1 + 0.6) = 18.2. Any result of 20
				// or more is cut to 20.
				atk =7 *((number-1)/10f+1+0.2f*(float)level);
				Debug.Log("EliteModeATk:"+atk);
				if(atk >=20){
						atk = 20;
				}
				return atk;
		}
		
		public static int rewardCoins(int level){
				int l;
				if(level >=20){
						l =20;
				}else{
						l = level;
				}
				// The level is capped at 20, so level 10 gives 7 * 11 = 77 coins.
				return (int)(7 * (l + 0.1f * l));
		}
		
		public static int rewardCoinsHeadShot(int level){
				int l;
				if(level >=20){
						l =20;
				}else{
						l = level;
				}
				return (int)(7 * (l + 0.2f * l));
		}
		
		public static float getHitRateZombie()
		{
				return Random.Range(0.6f, 0.8f);
		}
		
		public static float getHitRateGangster()
		{
				return Random.Range(0.2f, 0.4f);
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
			
		public static float getAK47AttackTimeInterval()
		{
				return 0.1173333f;
		}	
		public static float getM4AttackTimeInterval()
		{
				return 0.066f;
		}
		
		public static int getZORGCount(int wave){
				int c = 4 + wave;
				if(c >= 7){
						c = 7;
				}
				// The int Random.Range excludes c, so wave 1 gives 2 to 4 and wave 3 or later
				// gives 2 to 6.
				return Random.Range(2,c);
		}
	
}
