/*
 * Static tuning numbers for break-bomb mode: enemy stats, hit rates, coin rewards and goals per
 * level.
 */
using UnityEngine;

/*
爆破模式（Break Bomb）：打爆5个炸药箱，在一定时间，击杀数字关卡个敌匪
*/
public class NumericalBreakBombModeManager : MonoBehaviour {
	
		public static float geHp()
		{
				return 100;
		}
	
		/*
		Break Bomb模式，敌匪每隔一回合伤害为5~20,玩家100血
		*/
		public static float getAtk()
		{
				// While ydcount is at most 2, enemy attack is 1. After that it is 5 to 19, since
				// the int Random.Range excludes its upper bound.
				if (GameR.gameManager.ydcount <= 2) {
						return 1;
				} else {
						return Random.Range (5, 20);
				}
		}
	
		public static float getDefense()
		{
				return 1;
		}
	
		
		public static int rewardCoins(int kill,int headkill,float ai){							
				if(kill + headkill == 0){
						return 0;
				}
				// Example: 3 kills, 1 headshot and ai 10 give 21 + 8.4 + 10 + 20 = 59.4, truncated
				// to 59.
				int get = (int)(kill * 7 + headkill * 7 * 1.2f + ai + 5 * (kill + headkill));
				return get;				
		}
		
		public static float getHitRate(float ai)
		{
				if (GameR.gameManager.ydcount <= 1) {
						return 0.1f;
				} else {
						return 0.15f + (0.006f * ai);
				}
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
	
		public static int getNeedBreakBombCount(int level){
				
				int n = (level % 6);
				if(n == 0){
						n = 5;
				}
				
				return n;
		}
	
		public static int getGangstersCount(int level){
				
				int n = (level % 10);
				if(n == 0){
						n = 10;
				}		
				
				return n;
		}
		public static int getTimeLimit(int level){
		 
			// Level 12: 12 % 6 is 0, so 5 boxes, and 12 % 10 gives 2 gangsters, so the limit is
			// 5*30 + 2*20 = 190 seconds.
			return (getNeedBreakBombCount(level) * 30 + getGangstersCount(level) * 20);
		}
	
}
