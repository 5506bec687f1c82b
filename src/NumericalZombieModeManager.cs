/*
 * Static tuning numbers for zombie mode, scaled by level and by monster tier. Coin rewards come
 * from the current weapon's price per bullet, and player defense from the player's level set
 * against the current level.
 */
using UnityEngine;

/*
僵尸模式，怪物类型分为普通怪、中型boss、大Boss
*/
public enum ZMB{
		Zombie,
		MediumBoss,
		Boss
}

public class NumericalZombieModeManager {	
	/*
		获取怪物当前等级下应有血量
	*/	
	public static float getHp(int level,ZMB zmb)
	{				
			if(level >= 20){
					level = 20;
			}
			float hp = 0;
		
			switch(zmb){
					case ZMB.Zombie :{						
									// Health is base × 1.1 × level, with base 30, 60 or 1000, so a
									// level 5 zombie has 165. At the level 20 cap it varies by up
									// to 20% either way, so a zombie gets 528 to 792.
									hp = 30 * (level + 0.1f * level);
									break;
							}
					case ZMB.MediumBoss:{
									hp = 60 * (level + 0.1f * level);
									break;
							}
					case ZMB.Boss:{
									hp = 1000 * (level + 0.1f * level);
									break;
							}
			}
			if(level >= 20){
					hp = Random.Range(0.8f * hp, 1.2f * hp);
			}
			return hp;
					
	}	
			
	/*
	打死怪物得到金币
	*/
	public static int rewardCoins(int hitedCount)
	{
			WeaponR currentWp = GameR.weaponManager.GetCurSelectWeapon();
			GUNS cur = (GUNS)GameR.weaponManager.getCurSelectedGun();
			if(cur == GUNS.BOMB){
					return 60;
			}
		
			Debug.Log("hitedCount:" + hitedCount);
			Debug.Log("PRICE:" + ((float)currentWp.clipPrice/currentWp.bulletsPerClip));
		
			float rw = 0;
			if(GameR.modeManager.curMode == GameMode.ZombieMode){
					// The price per bullet is clip price over bullets per clip, times the hits,
					// times 1.3 in zombie mode or 2 otherwise. Price 30, 30 bullets and 10 hits
					// give 13.
					rw = (float)currentWp.clipPrice/currentWp.bulletsPerClip * hitedCount * 1.3f;
			}else{
					rw = (float)currentWp.clipPrice/currentWp.bulletsPerClip * hitedCount * 2;
			}

			Debug.Log("rewardCoins:" + rw);
		
			return (int)rw;
	}
	
		/*
		玩家攻击力50
		第2级玩家受到的怪物攻击力为1，以后国2级，怪受到攻击，玩家属性开始出现血量
		*/
		public static float getAtk(int level,ZMB zmb)
		{				
			if(level <= 2){
					return 1;
			}
			float r = 0;			
			switch(zmb){
					case ZMB.Zombie:{
									// Zombie attack is 1.8 × level, and medium boss and boss
									// attack is 3.6 × level, so level 10 gives 18 or 36.
									r = 3 * (level + 0.2f * level) / 2;
									break;
							}
					case ZMB.MediumBoss:{
							 		r = 6 * (level + 0.2f * level) / 2;
									break;
							}
					case ZMB.Boss:{
									r = 6 * (level + 0.2f * level) / 2;
									break;
							}
			}
			return r;
		}
	
		public static int getEnemyCountUnBoss(int level)
		{
				if(level <= 2){
						return 1;
				}
				level %= 20;		
				// Integer division raises the count by 3 every three levels: 3 gives 3, 4 to 6
				// give 6, and 19 gives 21. Level 20 wraps to 0, giving 3.
				return  (((level - 1) / 3) * 3 + 3);
		}
	
		public static int getEnemyCountMediumBoss(int level)
		{
				if(level <= 2){
						return 1;
				}
				level %= 20;			
				return  (((level - 1) / 3) * 3 + 3);
		}
	
		public static int getEnemyCountBoss(int level)
		{
				switch(level % 10){
						case 0:
								return 2;
						case 1:
								return 1;
						case 2:
								return 1;
						case 3:
								return 1;
						case 4:
								return 1;
						case 5:
								return 1;
						case 6:
								return 1;
						case 7:
								return 1;
						case 8:
								return 1;
						case 9:
								return 1;
				}
				return 1;
		}
	
		public static int needCoinsUpgrade(int plevel)
		{			
			int cost = GameR.Instance.startcoinnum + GameR.Instance.addcoinnum * (plevel - 1);
		
			if(cost > 99900){
					return 99900;
			}

			return cost;
		}
	
		public static float getHitRate()
		{		
				return 1;
		}
	
		public static int getZombieCount(int wave,ZMB zmb,int level)
		{
				switch(zmb){
						case ZMB.Zombie:
								// The int ranges exclude the top, giving 3 to 5, 4 to 5 and 3 to
								// 4. Wave and level are not used.
								return Random.Range(3, 6);
						case ZMB.MediumBoss:
								return Random.Range(4, 6);
						case ZMB.Boss:
								return Random.Range(3, 5);
				}
				return 1;
		}
				
		public static float getPlayerAtk(int wpIndex)
		{
				return GameR.weaponManager.GetWeapon(wpIndex).attackPower;
		}
	
		public static int getZombieType(int level,int tCount){
				// Cycles through tCount types by level; with tCount 3, level 5 gives index 1.
				return (level - 1 ) % tCount;
		}
		public static int getMediumBoss(int level,int tCount)
		{
				return (level - 1 ) % tCount; ;
		}
		public static int getBoss(int level,int tCount)
		{
				return (level - 1 ) % tCount;
		}
	
		public static float getPlayerDefense(int plevel,int curlevel)
		{
			if(plevel == 0){
					return 0;
			}
			
			Debug.Log("Player Defense:" + 7 * (plevel * 0.2f + plevel) * 5 * ((float)curlevel / plevel));
			// Both branches come to 42 × the smaller of the two levels, so plevel 5 at curlevel 3
			// gives 126.
			if(plevel > curlevel){
					return 7 * (plevel * 0.2f + plevel) * 5 * ((float)curlevel / plevel);
			}else{
					return 7 * (plevel * 0.2f + plevel) * 5;
			}
		}	
}
