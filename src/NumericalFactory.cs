/*
 * Applies per-mode stat values to a spawned enemy, picking the numbers class from the current game
 * mode. Zombie mode leaves the role untouched. Competitive, hostage-rescue and break-bomb enemies
 * all take NumericalCompetitiveModeManager values, and knife mode takes the knife values. The
 * elite method fills in only non-zombie enemies, using the elite values.
 */
using UnityEngine;

public class NumericalFactory {
	public static void EquipZombieNumerical(RoleI role,bool bZombie)
	{
		switch(GameR.modeManager.curMode)
		{
			case GameMode.ZombieMode:
				break;
			case GameMode.CompetitiveMode:
			case GameMode.HostageRescue:
			case GameMode.BreakBomb:
				// The cast throws InvalidCastException if the role is not a Terrorist.
				Terrorist gangster = (Terrorist)role;
				gangster.SetAttackforce(NumericalCompetitiveModeManager.getAtk());
				gangster.SetDefense(NumericalCompetitiveModeManager.getDefense());
				gangster.SetBlood(NumericalCompetitiveModeManager.geHp());
				if(gangster.gtType == GType.GT47)
				{
						gangster.SetAttackTimeInterval(NumericalCompetitiveModeManager.getAK47AttackTimeInterval());
				}
				else
				{
						gangster.SetAttackTimeInterval(NumericalCompetitiveModeManager.getM4AttackTimeInterval());
				}			
				// Break-bomb and hostage-rescue enemies take the AI from their mode's own manager.
				// Competitive enemies keep their current roleAi.
				switch(GameR.modeManager.curMode)
				{
						case GameMode.GangsterQ:
								gangster.SetRoleAi(GangsterQModeManager.ai);
								break;							
						case GameMode.BreakBomb:
								gangster.SetRoleAi(BreakBombModeManager.ai);
								break;
						case GameMode.HostageRescue:
								gangster.SetRoleAi(HostageRescueModeManager.ai);
								break;
				}
							
				// The hit rate reads roleAi, so it must be set after the AI above.
				gangster.SetHitPlayRandom(NumericalCompetitiveModeManager.getHitRate(gangster.roleAi));
				Debug.Log("gangster.hitPlayRandom:" + gangster.hitPlayRandom);
			
				Debug.Log("rewardCoins:" + NumericalCompetitiveModeManager.rewardCoins(0,0,gangster.roleAi));
				break;
			
			case GameMode.KnifeMode:
				Terrorist gangsterknife = (Terrorist)role;
				gangsterknife.SetAttackforce(NumericalKnifeModeManager.getAtk());
				gangsterknife.SetDefense(NumericalKnifeModeManager.getDefense());
				gangsterknife.SetBlood(NumericalKnifeModeManager.geHp());				
				gangsterknife.SetAttackTimeInterval(NumericalKnifeModeManager.getAttackTimeInterval());
				gangsterknife.SetRoleAi(GangsterQModeManager.ai);
										
				gangsterknife.SetHitPlayRandom(NumericalKnifeModeManager.getHitRate((int)gangsterknife.roleAi));
				
				break;
				
		}
	}
	
	public static void EquipZombieEliteModeNumerical(RoleI role ,bool bZombie,int wave,int number)
	{
			if(!bZombie)
			{
					Terrorist gangster = (Terrorist)role;
					// The wave is passed as the level argument, so attack rises with both enemy
					// number and wave.
					gangster.SetAttackforce(NumericalEliteModeManager.getAtk(number,wave));
					gangster.SetDefense(1);
					gangster.SetBlood(NumericalEliteModeManager.geHp());
	
					if(gangster.gtType == GType.GT47)
					{
							gangster.SetAttackTimeInterval(NumericalEliteModeManager.getAK47AttackTimeInterval());
					}
					else
					{
							gangster.SetAttackTimeInterval(NumericalEliteModeManager.getM4AttackTimeInterval());
					}
					gangster.SetHitPlayRandom(NumericalEliteModeManager.getHitRateGangster());
			}
	}
}
