/*
 * Enemy for the bomb mode. Damage and death work as in the base class, but headshots and kills are
 * counted in BreakBombModeManager, which checks the remaining enemies after each death.
 */
using UnityEngine;

public class TerroristForBreakBomb : Terrorist
{
	protected override void Killed (bool bHitHead)
	{
		if(bHitHead)
			blood-=2*GameR.weaponManager.GetCurSelectWeapon().attackPower*defense;
		else
			blood-=GameR.weaponManager.GetCurSelectWeapon().attackPower*defense;
		
		if(blood>0){
			
			QDT.qdt.showEnemyBlood(0.01f*blood);
			GameSoundResPlayR.gameSoundResPlayR.PlayHit();
		}else{
			RoleDIe();
			blood=0;
			if(bHitHead){
				QDT.qdt.ShowHeadShot();
				
				BreakBombModeManager.headshots++;
				GameSoundResPlayR.gameSoundResPlayR.PlayNiceSound();
			}
			BreakBombModeManager.killedCount++;
			QDT.qdt.showEnemyBlood(0);
			this.gameObject.tag="GangstersDeath";
			
			man.Stop();
			if(man){
				Destroy(man);
				man=null;	
			}
			
			GameSoundResPlayR.gameSoundResPlayR.PlayGDie();
			ChangeRoleState(RoleState.Die);
			BreakBombModeManager.breakBombModeManager.CheckQGangsters();
			
		}		
	}
}
