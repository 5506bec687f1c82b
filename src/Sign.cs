/*
 * Runs a seven-day sign-in reward panel stored in PreviewLabs PlayerPrefs. signedDayIndex counts
 * the days claimed, and FirstGameTime holds the date of the last claim, which DifferDays compares
 * with today. Init marks each day button as signed, claimable or not yet, and picks the next
 * locked day whose countdown Update refreshes every frame. ClickSignBtn accepts only the allowed
 * day, grants its rewards, queues ShowPopup entries, saves today's date and then calls
 * ClickCloseBtn.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PreviewLabs;

public class Sign : MonoBehaviour {



	public List<GameObject> DayBtns;
	public UILabel[] time = new UILabel[7];
	public GameObject []Cansign=new GameObject[7];
	/// <summary>
	/// Index of the day showing a countdown, or -1 when none is shown.
	/// </summary>
	static int nowindex;
	public static int next=0;

	public void Show()
	{
		this.gameObject.SetActive(true);
		Init();
	}
	
	void Init()
	{
		for(int i = 0;i<7;i++)
		{
			time[i].gameObject.SetActive(false);
			Cansign[i].SetActive(false);
			DayBtns[i].transform.FindChild("lableday").gameObject.SetActive(true);
		}
		// Whole days since the stored FirstGameTime; this is 0 when no date is stored or when it
		// is today.
		int differ =  DifferDays();
		int index = PreviewLabs.PlayerPrefs.GetInt("signedDayIndex", 0);
		for (int i = 0, length = DayBtns.Count; i < length; i++)
		{
			GameObject signd = DayBtns[i].transform.FindChild("signed").gameObject;
			GameObject cansign = DayBtns[i].transform.FindChild("canSign").gameObject;
			GameObject notsign = DayBtns[i].transform.FindChild("notSign").gameObject;
			signd.SetActive(false);
			cansign.SetActive(false);
			notsign.SetActive(false);
			// On the same day as the last claim, the button at index is claimable only when
			// nothing has been claimed yet (day 1); otherwise it shows as not signed.
			if(differ==0)
			{
				if (i < index)
	            {
		           signd.SetActive(true);
	            }
	            else if (i == index)
	            {
					if(index==0)
					{
		              cansign.SetActive(true);
					Cansign[i].SetActive(true);
					DayBtns[i].transform.FindChild("lableday").gameObject.SetActive(false);
					}
					else
					{
						notsign.SetActive(true);
					}

	            }
	            else
	            {
		           notsign.SetActive(true);
	             }   
		   }
			else{
				if (i < index)
	            {
		           signd.SetActive(true);
	            }
	            else if (i == index)
	            {
		              cansign.SetActive(true);
					Cansign[i].SetActive(true);
					DayBtns[i].transform.FindChild("lableday").gameObject.SetActive(false);
	            }
	            else
	            {
		           notsign.SetActive(true);
	             }
			}
				
           
		}
		nowindex =-1;
		// Finds the first signed button followed by a not-signed one and shows the countdown on
		// that next day. For example, index 2 on the claim day makes nowindex 2. The loop stops at
		// 5 because it reads i+1. activeInHierarchy is only true because Show activates the panel
		// before Init runs.
		for(int i=0;i<6;i++)
		{
			if(DayBtns[i].transform.FindChild("signed").gameObject.activeInHierarchy&&DayBtns[i+1].transform.FindChild("notSign").gameObject.activeInHierarchy)
			{
				time[i+1].gameObject.SetActive(true);
				DayBtns[i+1].transform.FindChild("lableday").gameObject.SetActive(false);
				
				nowindex=i+1;
			
				break;
			}
		}

	}
	
	/// <summary>
	/// Saves nowindex to next, hides the panel and rewinds its TweenScale. It then either refreshes
	/// the store's sign entry or, once all seven days are claimed, hides the store's sign widgets.
	/// </summary>
	public void ClickCloseBtn()
	{
		next = nowindex;
		nowindex =-1;
		this.gameObject.SetActive(false);
		GetComponent<TweenScale>().enabled = true;
		GetComponent<TweenScale>().ResetToBeginning();
		if(PreviewLabs.PlayerPrefs.GetInt("signedDayIndex", 0 ) < 7)  // 签到未完成 继续显示
			Recommended.instance.store.SetSign();
		else	
		{
            Recommended.instance.store.RemainTime.gameObject.SetActive(false);
			Recommended.instance.store.CanSign.SetActive(false);
			Recommended.instance.store.signBtn.SetActive(false);
			Recommended.instance.store.NextAward.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// 点击签到按钮
	/// </summary>
	public void ClickSignBtn()
	{
		string name = UIButton.current.gameObject.name;
		// Button names are "Day" followed by the 1-based day number, so "Day3" gives 3. Any other
		// name makes int.Parse throw.
		int dayNum = int.Parse(name.Replace("Day", string.Empty));
		int index = PreviewLabs.PlayerPrefs.GetInt("signedDayIndex", 0);
		int differ = DifferDays();
		// Uses the same rules as Init. On the claim day only Day1 passes, and only with nothing
		// claimed yet. On a later day only the day after the claimed count passes, so index 3
		// allows Day4.
		if(differ == 0)
		{
			
			if(index == 0)
			{
				if( dayNum != 1)
					return;
			}
			else
				return;
		}
		else
		{
			if (dayNum != index + 1)
				return;
		}
		// Each case stores dayNum as signedDayIndex, adds coins, replaces ShowPopup.popups and
		// shows them, then grants items. A popup with id 0 carries the same coin amount that was
		// added.
		switch (dayNum)
		{
			case 1:
				PreviewLabs.PlayerPrefs.SetInt("signedDayIndex", 1);
				PlayerRManager.player.setCoins(PlayerRManager.player.coins + 1000);
			ShowPopup.popups.Clear();
			Popups pop_1 =new Popups(0, 1000);
		    ShowPopup.popups.Add(pop_1);
		    ShowPopup.Showpopup.showPopupList();
				break;
			case 2:
				PreviewLabs.PlayerPrefs.SetInt("signedDayIndex", 2);
				WeaponR weapon1 = GameR.weaponManager.GetWeapon(1);
				weapon1.setActive(true,false);
				PlayerRManager.player.setCoins(PlayerRManager.player.coins + 1000);
			ShowPopup.popups.Clear();
			Popups popcan0 =new Popups(6, 0);
		    ShowPopup.popups.Add(popcan0);
		    Popups pop = new Popups(1, 2);
												  ShowPopup.popups.Add(pop);
			Popups pop0 = new Popups(0, 1000);
			ShowPopup.popups.Add(pop0);
			ShowPopup.Showpopup.showPopupList();
				PropR curgrendes1 = GameR.propManager.getCurSelectedGrenades();
				curgrendes1.setCount(curgrendes1.getCount() + 2,false);
				// Weapon 8's total rounds are its loose bullets plus clips times bullets per clip,
				// plus 2, repacked in clips of 6. For example, 3 bullets and 2 clips of 6 give 17,
				// which becomes 2 clips and 5 bullets.
				int bulletAmount1 = GameR.weaponManager.GetWeapon(8).getBullets() + GameR.weaponManager.GetWeapon(8).getClips() * GameR.weaponManager.GetWeapon(8).getBulletsPerClip() + 2;
				WeaponR weapon8 = GameR.weaponManager.GetWeapon(8);
				weapon8.setClips(bulletAmount1 / 6,false);
				weapon8.setBullets(bulletAmount1 % 6,false);
				break;
			case 3:
				PreviewLabs.PlayerPrefs.SetInt("signedDayIndex", 3);
				PlayerRManager.player.setCoins(PlayerRManager.player.coins + 1500);
			ShowPopup.popups.Clear();
			Popups pop1 = new Popups(1, 2);
												  ShowPopup.popups.Add(pop1);
			Popups pop2 = new Popups(0, 1500);
			ShowPopup.popups.Add(pop2);
			ShowPopup.Showpopup.showPopupList();
				PropR curgrendes2 = GameR.propManager.getCurSelectedGrenades();
				curgrendes2.setCount(curgrendes2.getCount() + 2,false);
				int bulletAmount2 = GameR.weaponManager.GetWeapon(8).getBullets() + GameR.weaponManager.GetWeapon(8).getClips() * GameR.weaponManager.GetWeapon(8).getBulletsPerClip() + 2;
				WeaponR weapon2 = GameR.weaponManager.GetWeapon(8);
				weapon2.setClips(bulletAmount2 / 6,false);
				weapon2.setBullets(bulletAmount2 % 6,false);
				break;
			case 4:
				PreviewLabs.PlayerPrefs.SetInt("signedDayIndex", 4);
				PlayerRManager.player.setCoins(PlayerRManager.player.coins + 3000);
			ShowPopup.popups.Clear();
			Popups pop3 = new Popups(8, 2);
												  ShowPopup.popups.Add(pop3);
			Popups pop4 = new Popups(0, 3000);
			ShowPopup.popups.Add(pop4);
			ShowPopup.Showpopup.showPopupList();
				// Days 4 and 5 add 2 medical props instead of grenades and weapon 8 rounds.
				PropR prop1 = GameR.propManager.getMedical();
				prop1.setCount(prop1.getCount() + 2,false);
				break;
			case 5:
				PreviewLabs.PlayerPrefs.SetInt("signedDayIndex", 5);
				PlayerRManager.player.setCoins(PlayerRManager.player.coins + 3500);
			ShowPopup.popups.Clear();
			Popups pop5 = new Popups(8, 2);
												  ShowPopup.popups.Add(pop5);
			Popups pop6 = new Popups(0, 3500);
			ShowPopup.popups.Add(pop6);
			ShowPopup.Showpopup.showPopupList();
				PropR prop2 = GameR.propManager.getMedical();
				prop2.setCount(prop2.getCount() + 2,false);
				break;
			case 6:
				PreviewLabs.PlayerPrefs.SetInt("signedDayIndex", 6);
				PlayerRManager.player.setCoins(PlayerRManager.player.coins + 4000);
			ShowPopup.popups.Clear();
			Popups pop7 = new Popups(1, 2);
												  ShowPopup.popups.Add(pop7);
			Popups pop8 = new Popups(0, 4000);
			ShowPopup.popups.Add(pop8);
			ShowPopup.Showpopup.showPopupList();
				PropR curgrendes = GameR.propManager.getCurSelectedGrenades();
				curgrendes.setCount(curgrendes.getCount() + 2,false);
				int bulletAmount = GameR.weaponManager.GetWeapon(8).getBullets() + GameR.weaponManager.GetWeapon(8).getClips() * GameR.weaponManager.GetWeapon(8).getBulletsPerClip() + 2;
				WeaponR weapon = GameR.weaponManager.GetWeapon(8);
				weapon.setClips(bulletAmount / 6,false);
				weapon.setBullets(bulletAmount % 6,false);
				break;
			case 7:
				PreviewLabs.PlayerPrefs.SetInt("signedDayIndex", 7);
				WeaponR weapon6 = GameR.weaponManager.GetWeapon(6);
				weapon6.setActive(true,false);
				PlayerRManager.player.setCoins(PlayerRManager.player.coins + 3000);
			ShowPopup.popups.Clear();
			Popups popca =new Popups(7, 0);
		    ShowPopup.popups.Add(popca);
			Popups pop9 = new Popups(1, 2);
												  ShowPopup.popups.Add(pop9);
			Popups pop10 = new Popups(0, 3000);
			ShowPopup.popups.Add(pop10);
			ShowPopup.Showpopup.showPopupList();
				PropR curgrendes_ = GameR.propManager.getCurSelectedGrenades();
				curgrendes_.setCount(curgrendes_.getCount() + 2,false);
				int bulletAmount_ = GameR.weaponManager.GetWeapon(8).getBullets() + GameR.weaponManager.GetWeapon(8).getClips() * GameR.weaponManager.GetWeapon(8).getBulletsPerClip() + 2;
				WeaponR weapon_ = GameR.weaponManager.GetWeapon(8);
				weapon_.setClips(bulletAmount_ / 6,false);
				weapon_.setBullets(bulletAmount_ % 6,false);
				break;
			   default:
				break;
		}  
		Store.storeScript.UpdateStore();
		// Saving today's date makes DifferDays count from this claim, so the next day becomes
		// claimable only after midnight.
		PreviewLabs.PlayerPrefs.SetString("FirstGameTime", DateTime.Now.ToShortDateString());
		ClickCloseBtn();
	}

	/// <summary>
	/// 求出两个时间的日期相隔的天数
	/// </summary>
	public  static int DifferDays()
	{
		DateTime d1 = DateTime.Now;
		// With no stored date the default is today, which gives 0. Both the parse and
		// ToShortDateString use the current culture.
		DateTime d2 = Convert.ToDateTime(PreviewLabs.PlayerPrefs.GetString("FirstGameTime",d1.ToShortDateString()));
		TimeSpan d3 = d1.Subtract(d2);
		// Only whole days count. A stored date of yesterday at midnight with the time now 10:00
		// gives 1 day 10 hours, so the result is 1.
		return d3.Days;
	}
	/// <summary>
	/// 每天签到剩余时间
	/// </summary>
	public static string GetRemainDayTime()
	{
		DateTime EndDate = DateTime.Parse(DateTime.Now.ToShortDateString() + " 23:59:59");
		DateTime NowDate = DateTime.Now;
		TimeSpan useTime = EndDate - NowDate;
		// The span is parsed as a time of day and printed as HH:mm:ss, so at 20:00:00 it gives
		// 03:59:59.
		string time = DateTime.Parse(useTime.ToString()).ToString("HH:mm:ss");
	    // After a day has passed since the last claim, this refreshes the store's sign entry on
	    // every call, which means every frame while a countdown shows.
	    if(DifferDays() > 0)
            Recommended.instance.store.SetSign();
		return time;

	}

	void Update () {
        // nowindex is at least 1 whenever Init sets a countdown, so -1 skips the update.
        if (nowindex > 0)
            time[nowindex].text = GetRemainDayTime();
	}

}
