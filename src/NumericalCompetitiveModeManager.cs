/*
 * Static tuning numbers for competitive mode. The factory also applies them to hostage-rescue and
 * break-bomb enemies.
 */
using UnityEngine;

/*
竞技模式（Competitive）：击杀50个敌匪
*/

public class NumericalCompetitiveModeManager {
	public static float geHp()
	{
		return 100;
	}
	
	/*
	competitive模式，敌匪每隔一回合伤害为2~10,玩家100血
	*/
	public static float getAtk()
	{
			if(GameR.gameManager.ydcount <= 1)
			{
					return 1;
			}	
			else
			{
					// Random.Range on ints excludes the upper bound, so attack is 2 to 9 once
					// ydcount passes 1.
					return Random.Range(2, 10);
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
			int get = (int)(kill * 7 + headkill * 7 * 1.2f + ai + 5 * (kill + headkill));
					
			return get;
					
	}
	
	public static float getHitRate(float ai)
	{
			// The hit chance stays at a flat 10% while ydcount is at most 4. After that, ai 50
			// gives 0.15 + 0.3 = 0.45.
			if(GameR.gameManager.ydcount <= 4)
			{
					return 0.1f;
			}else{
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
			return 0.101f;
	}	
	public static float getM4AttackTimeInterval()
	{
			return 0.066f;
	}
}
