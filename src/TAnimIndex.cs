/*
 * Holds one enemy's randomly rolled animation choices: death variant, patrol walk or run, search
 * walk or run, and firing stance. Each choice can be rerolled on its own.
 */
using UnityEngine;

public class TAnimIndex {

	public float fDie;
	public float fRandowmWalk;
	public float fFindingPlayer;
	public float fStandRunWalkOrCrouchShoot;

	public TAnimIndex(){
		fDie=Random.Range(0,4);
		fFindingPlayer=Random.Range(0,2);
		fRandowmWalk=Random.Range(0,2);
		fStandRunWalkOrCrouchShoot=Random.Range(0,4);
	}
	
	public void RandomFindingPlayer(){
		fFindingPlayer=Random.Range(0,2);
	}
	
	public void RandowmWalk(){
		fRandowmWalk=Random.Range(0,2);
	}
	
	/// <summary>
	/// Rolls of 0 to 6 out of 0 to 9 (7 in 10) pick stance 0 or 1, the standing or crouching shots.
	/// The rest pick 2 or 3, the walking or running shots.
	/// </summary>
	public void RandowmStandRunOrWalkShoot(){
		if(Random.Range(0,10)<=6){
			fStandRunWalkOrCrouchShoot=Random.Range(0,2);
		}else{
			fStandRunWalkOrCrouchShoot=Random.Range(2,4);
		}
	}
}
