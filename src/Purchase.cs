/*
 * Turns payment callbacks into coins. Ad rewards parse a number and add it to the player's coins,
 * and other purchases go to GameR.Instance.AddCoins.
 */
using UnityEngine;

public class Purchase : MonoBehaviour 
{
	void Awake ()
	{
		GameR.purchase = this;
	}
		
	public void PayItemByAds(string coins)
	{
		// A non-numeric string is swallowed and leaves coins unchanged.
		try
		{
			PlayerRManager.player.setCoins(PlayerRManager.player.coins + int.Parse(coins));
		}
		catch (System.Exception)
		{
		}
	}
	
	public	void PayItem(string payitem)
	{
		GameR.Instance.AddCoins(payitem);
	}
}
