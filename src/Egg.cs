/*
 * The decoy thrown by the player. While one is out (bHasEgg), zombies go for it at eggTran until
 * its liveTime runs out.
 */
using UnityEngine;

public class Egg : MonoBehaviour {

	public static bool bHasEgg;
	public static Transform eggTran;
	public static float liveTime;
}
