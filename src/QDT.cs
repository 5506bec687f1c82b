/*
 * Drives short-lived HUD elements: enemy health bars, the wave banner, headshot and warning
 * tweens, the round banner, revive, level-up, start and end overlays, coin and HP pop-ups, and the
 * bomb-defuse and hostage-rescue progress sliders. Awake stores the instance in the static qdt and
 * scales movement by screen height. Most pop-ups hide themselves after a fixed delay through
 * Invoke or coroutines. Update hides the enemy health bars 2 seconds after the last showEnemyBlood
 * call, and hides the health bars and wave banner once the game leaves GAMEPLAY.
 */
using UnityEngine;
using System.Collections;

public class QDT : MonoBehaviour {
	
	public UISlider 		enemyBlood;
	public UISlider 		enemyBloodS;
	/// <summary>
	/// Holds the Time.time of the latest showEnemyBlood call with a nonzero value. Update measures
	/// the 2-second timeout from it.
	/// </summary>
	float					showBloodSTime = 0;
	bool					bShowBlood = false;
	float					showMsgSTime = 0;
	bool					bShowMsg = false;
	public UILabel			wave;
	bool					bShowWave = false;
	float					showWaveSTime; 
	Vector3					moveVec3;
	Vector3					moveWave;
	Vector3					preMsgPos;
	Vector3					preMsgSPos;
	Vector3					preWavePos;
	
	public TweenAlpha		headShot;
	
	public TweenPosition	rounds;
	public UILabel			roundCount;
	
	public UISlider 		breakBombSlider;
	public UISlider 		rescueHostageSlider;
	
	public TweenAlpha		warning;
	
	public GameObject		win;
	public GameObject		lost;
	
	public TweenScale		resultTSWin;
	public TweenScale		resultTSLost;
	
	public UILabel			coinsLabel;
	public GameObject       addcoins;
	
	/// <summary>
	/// maxY and moveSpeed scale with screen height against a 480-pixel base. On a 960-pixel-high
	/// screen, maxY is 600 and moveSpeed is 200 per second, so the pop-up rises for 3 seconds.
	/// </summary>
	float					maxY;
	float					moveSpeed;
	public static QDT		qdt;
	
	void Awake()
	{
		qdt = this;
		moveVec3 = 100*new Vector3(0, Screen.height/480f, 0);
		moveWave = 480*new Vector3(Screen.width/800f, 0, 0);
		maxY = Screen.height/480f*300;
		moveSpeed = 100 * Screen.height/480f;
		// The revive and level-up overlays start hidden until their show methods enable them.
		hideReviveMsg();
        hidelevelgrade();
        
	}
	
	public void ShowResult(bool bShow, bool bWin)
	{
	}
	
	public void ShowRounds(string str)
	{
		rounds.gameObject.SetActive(true);
		rounds.ResetToBeginning();
		rounds.Play();
		roundCount.text=str;
		// Invoke by method name hides the banner 5 seconds later. A second call within that time
		// queues another hide.
		Invoke("HideRounds",5);
	}
	
	void HideRounds()
	{
		rounds.gameObject.SetActive(false);
	}

    public GameObject revive;
    public void showReviveMsg() {
        revive.SetActive(true);
        GameSoundResPlayR.gameSoundResPlayR.PlayRevive();
        Invoke("hideReviveMsg", 2.0f);
    }
    
     public void hideReviveMsg() {
        revive.SetActive(false);
     }
    
     public GameObject levelgrade;
    public void showlevelgrade() {
        levelgrade.SetActive(true);
        GameSoundResPlayR.gameSoundResPlayR.Playlevelupgrade();
        Invoke("hidelevelgrade", 2.0f);
    }
    
     public void hidelevelgrade() {
        levelgrade.SetActive(false);
     }
     
     public GameObject shadystart;
    public void showShadyStart() {
        shadystart.SetActive(true);
    }
    
     public void hideShadyStart() {
        shadystart.SetActive(false);
     }
     public GameObject shadyend;
    public void showShadyEnd() {
        
        // Both children are hidden first so that only the one matching GameR.gameManager.bWin ends
        // up visible. The overlay needs children named exactly "fail" and "win".
        shadyend.transform.FindChild("fail").gameObject.SetActive(false);
        shadyend.transform.FindChild("win").gameObject.SetActive(false);
        shadyend.SetActive(true);
        if(GameR.gameManager.bWin)
        {
            shadyend.transform.FindChild("win").gameObject.SetActive(true);
        }
        else
        {
            shadyend.transform.FindChild("fail").gameObject.SetActive(true);
        }
    }
    
     public void hideShadyEnd() {
        shadyend.SetActive(false);
     }
	
	public void ShowWarning()
	{
		warning.gameObject.SetActive(true);
		warning.ResetToBeginning();
		warning.Play();
		GameSoundResPlayR.gameSoundResPlayR.PlayWarning();
		Invoke("HideWarning",4.0f);
	}
	
	public void HideWarning()
	{
		warning.gameObject.SetActive(false);
	}
	
	public void ShowHeadShot()
	{
		headShot.gameObject.SetActive(true);
		headShot.Play(true);
		Invoke("HideHeadShot",3.0f);
	}
	
	void HideHeadShot()
	{
		headShot.gameObject.SetActive(false);
	}
	
	void Update () {
		
		// Outside GAMEPLAY, the health bars and wave banner are hidden at once, whatever timers
		// are pending.
		if(GameR.gameState != GameState.GAMEPLAY)
		{
			if(bShowBlood)
			{
				enemyBlood.gameObject.SetActiveRecursively(false);
				enemyBloodS.gameObject.SetActiveRecursively(false);
				bShowBlood = false;
			}
			if(bShowWave)
			{
				wave.gameObject.SetActiveRecursively(false);
				bShowWave = false;
			}
		}
		else
		{
			if(bShowBlood)
			{
				// The bars stay visible only while showEnemyBlood keeps refreshing showBloodSTime.
				if(Time.time - showBloodSTime > 2.0f)
				{
					enemyBlood.gameObject.SetActiveRecursively(false);
					enemyBloodS.gameObject.SetActiveRecursively(false);
					bShowBlood = false;
				}
			}
		}
	}
	
    public void createcube(GameObject go) {
    Instantiate(PlayUI.playUIScript.Medical_eff,go.transform.position,Quaternion.identity);
   }
   
   /// <summary>
   /// Reuses the coin label to show "+HP" from the origin and hides the EffectControls child. It
   /// stops any running ShowCoinsMove before restarting it, so only one upward-move coroutine is
   /// active.
   /// </summary>
   public void ShowAddBlood() {
   addcoins.SetActive(true);
   PlayUI.playUIScript.setmedical_effects(true);
		coinsLabel.gameObject.SetActive(true);
		coinsLabel.text = "+HP";
		coinsLabel.transform.localPosition = Vector3.zero;
		addcoins.transform.FindChild("EffectControls").gameObject.SetActive(false);
        StartCoroutine("hidemedical_effects");
		StopCoroutine("ShowCoinsMove");
		StartCoroutine("ShowCoinsMove");
   }
   
  public IEnumerator hidemedical_effects() {
		yield return new WaitForSeconds(PlayUI.playUIScript.hideMedical_effects);
		// Skipped when scene index 0 is loaded.
		if(Application.loadedLevel != 0)
		{
				 PlayUI.playUIScript.setmedical_effects(false);
		}
	}
   
	public void ShowCoins(int coins)
	{
		addcoins.SetActive(false);
		coinsLabel.gameObject.SetActive(false);
		// Random.Range with ints returns 1..100. With playrandom 0.3, the threshold is 30, so
		// rolls 1..29 pass, a 29% chance. Otherwise the pop-up stays hidden.
		if(Random.Range(1,101)< (int)(playrandom*100))
		{
			coinsLabel.gameObject.transform.GetComponent<TweenPosition>().ResetToBeginning();
			coinsLabel.gameObject.transform.GetComponent<TweenAlpha>().ResetToBeginning();
			addcoins.SetActive(true);
		coinsLabel.gameObject.SetActive(true);
		coinsLabel.text = string.Format(GameR.Instance.GetCharStr("addcoins"),coins);
		coinsLabel.transform.localPosition = Vector3.zero;
		GameSoundResPlayR.gameSoundResPlayR.PlayMoneyTake();
		// Stopping a running particle system first restarts the burst instead of leaving it
		// partway through.
		if(showcoins.IsAlive())
		{
		showcoins.Stop();
		showcoins.Play();
		}
		else
		{
		showcoins.Play();
		}
		Invoke("HideCoins",1.5f);
		}
	}
	
	
		public ParticleSystem showcoins;

 	public void HideCoins()
	{
        if(Application.loadedLevel!=0)
        {
        addcoins.SetActive(false);
		coinsLabel.gameObject.SetActive(false);
        }
	}
	
	public float playrandom;

	
	/// <summary>
	/// Raises the label by moveSpeed per second. It hides the pop-up on the frame the label reaches
	/// maxY, and ends the loop on the next frame once y exceeds maxY.
	/// </summary>
	public IEnumerator ShowCoinsMove()
	{
		while(true)
		{
			Vector3	curpos = coinsLabel.transform.localPosition;
			if(curpos.y > maxY)
			{
				break;
			}
			Vector3 deltaPos = Vector3.zero;
			deltaPos.y = moveSpeed*Time.deltaTime;
			coinsLabel.transform.localPosition += deltaPos ;
			Vector3	newpos = coinsLabel.transform.localPosition;
			if(newpos.y >= maxY)
			{
				addcoins.SetActive(false);
				coinsLabel.gameObject.SetActive(false);
			}
			yield return new WaitForEndOfFrame();
		}
	}
	
	/// <summary>
	/// A value of 0 hides both bars. Otherwise, the scoped-view bar is shown while the player is
	/// aiming through the sight, and the normal bar is shown when not. The timeout restarts either
	/// way.
	/// </summary>
	public void showEnemyBlood(float val)
	{
		if(val == 0)
		{
			enemyBlood.gameObject.SetActiveRecursively(false);
			enemyBloodS.gameObject.SetActiveRecursively(false);
		}
		else
		{
			if(PlayerRManager.player.playerManager.bSight)
			{
				enemyBloodS.gameObject.SetActiveRecursively(true);
				enemyBloodS.sliderValue = val;
				enemyBlood.gameObject.SetActiveRecursively(false);
			}
			else
			{
				enemyBloodS.gameObject.SetActiveRecursively(false);
				enemyBlood.gameObject.SetActiveRecursively(true);
				enemyBlood.sliderValue = val;
			}
			showBloodSTime = Time.time;
			bShowBlood = true;
		}
	}
	
	/// <summary>
	/// Swaps green and red every 0.3 seconds while bShowWave is set. Any colour other than green
	/// becomes green. After showWaveFinish clears the flag, the next call hides the label and stops
	/// rescheduling.
	/// </summary>
	public void changeColor()
	{
		if(wave.color == Color.green)
		{
			wave.color = Color.red;
		}
		else
		{
			wave.color = Color.green;
		}
		
		if(bShowWave)
		{
			Invoke("changeColor", 0.3f);
		}
		else
		{
			wave.gameObject.SetActiveRecursively(false);
		}
	}
	
	public void showWaveFinish()
	{
		bShowWave = false;
	}
	
	public void showWave(string str)
	{
		Debug.LogError("aaaaaaaaaaa");
		wave.text = str;
		bShowWave = true;
		wave.gameObject.SetActiveRecursively(true);
		wave.gameObject.GetComponent<UITweener>().ResetToBeginning();
		wave.gameObject.GetComponent<UITweener>().PlayForward();
		Invoke("changeColor", 0.3f);
	}
	
	
	/// <summary>
	/// Starting and stopping by string name lets StopCoroutine end the coroutine started here.
	/// </summary>
	public void ShowBreakBomb(bool bShow, Transform tran)
	{
		if(bShow)
		{
			curBreakBomb = tran;
			StartCoroutine("ShowBreakBombSlider");
		}
		else
		{
			breakBombSlider.gameObject.SetActive(false);
			StopCoroutine("ShowBreakBombSlider");
		}				
	}
	
	/// <summary>
	/// The slider rises by 0.3 per second, so it fills in about 3.3 seconds. It then hides and
	/// sends "Breaked" to the stored transform. Leaving GAMEPLAY ends the loop and drops the
	/// progress.
	/// </summary>
	public IEnumerator ShowBreakBombSlider()
	{
		breakBombSlider.gameObject.SetActive(true);
		breakBombSlider.value = 0.0f;
		while(breakBombSlider.value <= 1.0f)
		{
			if(GameR.gameState == GameState.GAMEPLAY)
			{
				breakBombSlider.value += 0.3f * Time.deltaTime;
				if(breakBombSlider.value >= 1.0f)
				{
					breakBombSlider.gameObject.SetActive(false);
					if(curBreakBomb != null)
					{
						curBreakBomb.SendMessage("Breaked", SendMessageOptions.DontRequireReceiver);
					}
				}
				// Plays the defuse sound at most once every 2 seconds. defuseTime is static, so
				// every instance shares it.
				if(Time.time - defuseTime > 2.0f)
				{
					GamePlayR.gameSoundResPlay.PlayDefuse();
					defuseTime = Time.time;
				}
				
				yield return new WaitForEndOfFrame();
			}
			else
			{
				break;
			}
		}
		StopCoroutine("ShowBreakBombSlider");
		yield return 0;
	}
	
	Transform		curBreakBomb;
	static float	defuseTime;
	
	public void ShowRescueHostage(bool bShow, Transform tran)
	{
		if(bShow)
		{
			curRescueHostage = tran;
			StartCoroutine("ShowRescueHostageSlider");
		}
		else
		{
			rescueHostageSlider.gameObject.SetActive(false);
			StopCoroutine("ShowRescueHostageSlider");
		}
	}
	
	/// <summary>
	/// Works like the bomb slider but plays no sound. On completion it sends "Rescued" upwards
	/// through the transform and its parents.
	/// </summary>
	public IEnumerator ShowRescueHostageSlider()
	{
		rescueHostageSlider.gameObject.SetActive(true);
		rescueHostageSlider.value = 0.0f;
		while(rescueHostageSlider.value <= 1.0f)
		{
			if(GameR.gameState == GameState.GAMEPLAY)
			{
				rescueHostageSlider.value += 0.3f * Time.deltaTime;
				if(rescueHostageSlider.value >= 1.0f)
				{
					rescueHostageSlider.gameObject.SetActive(false);
					if(curRescueHostage != null)
					{
						curRescueHostage.SendMessageUpwards("Rescued", SendMessageOptions.DontRequireReceiver);
					}
				}
				yield return new WaitForEndOfFrame();
			}
			else
			{
				break;
			}
		}
		StopCoroutine("ShowRescueHostageSlider");
		yield return 0;		
	}
	
	Transform		curRescueHostage;
}
