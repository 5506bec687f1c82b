/*
 * Static coin purchase used by the shop screens: it takes count items at price each from the
 * player's coins, or as many as the coins cover, and returns how many were bought. Buy2 also
 * refreshes the common coin display. Buy plays a no-coins sound when nothing can be bought in
 * scene 0.
 */
using UnityEngine;

public class Shop
{
	
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public static int Buy (int count, int price)
	{
		if(price<=0){
			return 0;
		}
		
		int total = count * price;
		if (PlayerRManager.player.coins >= total) {
			PlayerRManager.player.setCoins(PlayerRManager.player.coins - total);
			return count;
		} else {
			// Partial purchase: a count of 5 at a price of 100 with 250 coins totals 500, so k is
			// 2, 200 coins are taken and 2 is returned.
			int k = PlayerRManager.player.coins / price;
			if (k > 0) {
				PlayerRManager.player.setCoins(PlayerRManager.player.coins - k * price);
				return k;
			}
			ShowMessage.msg.showMsg(GameR.Instance.GetCharStr("noCoins"));
			if (Application.loadedLevel == 0)
				GameSoundResR.gameSoundRes.Playnocoins();
			return 0;
		}
    }

    public static int Buy2(int count, int price)
    {
        if (price <= 0)
        {
            return 0;
        }

        int total = count * price;
        if (PlayerRManager.player.coins >= total)
        {
            PlayerRManager.player.setCoins(PlayerRManager.player.coins - total);
			if(CommonUI.commonUIScript)
	            CommonUI.commonUIScript.UpdateCommon();
            return count;
        }
        else
        {
            int k = PlayerRManager.player.coins / price;
            if (k > 0)
            {
                PlayerRManager.player.setCoins(PlayerRManager.player.coins - k * price);
				if(CommonUI.commonUIScript)
	                CommonUI.commonUIScript.UpdateCommon();
                return k;
            }
            ShowMessage.msg.showMsg(GameR.Instance.GetCharStr("noCoins"));

            return 0;
        }
    }	
}
