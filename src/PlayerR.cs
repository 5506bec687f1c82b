/*
 * Keeps one player's persistent profile in memory and mirrors it to PreviewLabs.PlayerPrefs under
 * the "P." keys declared below. The profile covers coins, defense, levels, selected guns, identity
 * strings, gift and rating flags, a kill total and win/loss/kill/headshot tallies for four stat
 * groups prefixed C, E, S and K. The constructor calls initPlayer, which loads the stored fields
 * with defaults, so an instance is usable as soon as it is built. Most setters update the field,
 * write its key and flush, and the *TJ methods fold one match result into a group's tallies.
 * Coins, defense and deflevel live in offset backing fields and are read and written through
 * properties that undo the offset.
 */
using UnityEngine;


public class PlayerR{
	
    /// <summary>
    /// Global keys for the C group; setCTJ and getCTJ instead build per-map keys by appending a map
    /// index to similar prefixes.
    /// </summary>
    public const string PlayerRCWin = "P.CWin";
    public const string PlayerRCLost = "P.CLost";
    public const string PlayerRCKills = "P.CKills";
    public const string PlayerRCHeadShots = "P.CHeadShots";

    public const string PlayerRGift1 = "P.Gift1";
    public const string PlayerRGift2 = "P.Gift2";
    public const string PlayerRGift3 = "P.Gift3";
    public const string rateCountStr = "P.RateCount";

    public const string PlayerREWin = "P.EWin";
    public const string PlayerRELost = "P.ELost";
    public const string PlayerREKills = "P.EKills";
    public const string PlayerREHeadShots = "P.EHeadShots";

    public const string PlayerRSWin = "P.SWin";
    public const string PlayerRSLost = "P.SLost";
    public const string PlayerRSKills = "P.SKills";
    public const string PlayerRSHeadShots = "P.SHeadShots";
	
    public const string PlayerRKWin = "P.KWin";
    public const string PlayerRKLost = "P.KLost";
    public const string PlayerRKKills = "P.KKills";
    public const string PlayerRKHeadShots = "P.KHeadShots";
	
    public const string PlayerRCoins = "P.coins";
	
    public const string PlayerRDefense = "P.defense";
    public const string PlayerRCurSelectedGun = "P.curSelectedGun";
    public const string PlayerRCurSelectedMainGun = "P.curSelectedMainGun";
    public const string PlayerRCurSelectedSubGun = "P.curSelectedSubGun";
    public const string PlayerRLevel = "P.level";
    public const string PlayerRLevelUpgrade = "P.levelUpgrade";
    public const string PlayerRDefLevel = "P.deflevel";
    public const string PlayerRHead = "P.head";

    public const string PlayerRName = "P.name";
    public const string PlayerRPid = "P.pid";
    public const string PlayerRDevn = "P.devn";

    public const string PlayerRKillCount = "P.killcount";
    public bool data = true;
    public const string DATA = "p.bdata";

    /// <summary>
    /// Not persisted: every new instance starts at 100, and the blood methods never clamp it, so it
    /// can go below zero or above 100.
    /// </summary>
    public float blood = 100.0f;
	
    /// <summary>
    /// coinssj holds coins minus coinsjm. For example, coins = 2000 stores 766 here, and the getter
    /// returns 766 + 1234 = 2000. Read coinssj directly and you get the offset number, not the
    /// balance.
    /// </summary>
    private int coinsjm = 1234;
    public int coinssj = 0;

    /// <summary>
    /// Holds defense minus 3568; always go through the defense property.
    /// </summary>
    public float defensetmp;
    public int curSelectedGun;
    public int curSelectedMainGun;
    public int curSelectedSubGun;

    public int shootCount = 0;
    public int shoothited = 0;
    public float moveSpeed;

    public int level;
    public float levelUpgrade;
    public int head;

    public string name;
    public string pid;
    public string devn;
	
    /// <summary>
    /// Holds deflevel minus 7890; defensePower is derived from the same value in the deflevel
    /// setter.
    /// </summary>
    public int leveltmp;

    /// <summary>
    /// Only the deflevel setter recomputes this, so it stays current only when the level changes
    /// through that property.
    /// </summary>
    public float defensePower;
    public float deflevelUpgrade;

    public int killCount=0;
    /// <summary>
    /// The C fields hold either the global totals loaded by initPlayer or one map's totals,
    /// depending on whether setCTJ or getCTJ ran last.
    /// </summary>
    public int CWin=0, CLost=0, CKills=0, CHeadShots=0;
    public bool bGift1, bGift2, bGift3;
    public int rateCount=0;

    public int EWin = 0, ELost = 0, EKills = 0, EHeadShots = 0;
    public int SWin = 0, SLost = 0, SKills = 0, SHeadShots = 0;
    public int KWin = 0, KLost = 0, KKills = 0, KHeadShots = 0;

    public PlayerRManager playerManager;

    public GameObject playerController;
    
    /// <summary>
    /// The manager is created before initPlayer, and initPlayer does not touch it, so
    /// SetPlayerManager can replace it later without affecting the loaded data.
    /// </summary>
    public PlayerR ()
    {
        playerManager = new PlayerRManager ();

        initPlayer ();
    }

    /// <summary>
    /// Round-trips through defensetmp, so reading returns what was written, within float rounding.
    /// </summary>
    public float defense {
        get {
            return defensetmp + 3568;
        }
        set {
            defensetmp = value - 3568;
        }
    }
	
    /// <summary>
    /// Reading adds 7890 back to leveltmp, so the getter returns the level last assigned.
    /// </summary>
    public int deflevel {
        get {
            return leveltmp + 7890;
        }
        set 
        {
            leveltmp = value - 7890;
            // Damage multiplier that shrinks as level grows: level 0 gives 1.0 and level 10000
            // gives 1 / 2 = 0.5. The floor of 0.3 is reached from about level 23334 upward, since
            // 1 / 0.3 − 1 ≈ 2.333. Negative levels give a value above 1.
            defensePower = 1.0f / (value * 0.0001f + 1.0f);
            if (defensePower <= 0.3)
            {
                defensePower = 0.3f;
            }
        }
    }
	
    /// <summary>
    /// Same offset scheme as defense, but with integers and coinsjm.
    /// </summary>
    public int coins {
        get {
            return coinssj + coinsjm;
        }
        set {
            coinssj = value - coinsjm;
        }
    }


    /// <summary>
    /// Increments from the in-memory count, which initPlayer loaded, then persists the result;
    /// there is no upper bound.
    /// </summary>
    public void AddRateCount()
    {
        rateCount = rateCount + 1;
        PreviewLabs.PlayerPrefs.SetInt(rateCountStr, rateCount);
        PreviewLabs.PlayerPrefs.Flush();
    }
    public void setGift1(bool bG)
    {
        bGift1 = bG;
        PreviewLabs.PlayerPrefs.SetBool(PlayerRGift1, bG);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public void setGift2(bool bG)
    {
        bGift2 = bG;
        PreviewLabs.PlayerPrefs.SetBool(PlayerRGift2, bG);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public void setGift3(bool bG)
    {
        bGift3 = bG;
        PreviewLabs.PlayerPrefs.SetBool(PlayerRGift3, bG);
        PreviewLabs.PlayerPrefs.Flush();
    }
    /// <summary>
    /// Writes only the global C key. The per-map keys used by setCTJ are untouched, so the two
    /// stores can diverge.
    /// </summary>
    public void setCWin(int CWin)
    {
        this.CWin = CWin;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRCWin, CWin);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public void setCLost(int CLost)
    {
        this.CLost = CLost;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRCLost, CLost);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public void setCKills(int CKills)
    {
        this.CKills = CKills;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRCKills, CKills);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public void setCHeadShots(int CHeadShots)
    {
        this.CHeadShots = CHeadShots;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRCHeadShots, CHeadShots);
        PreviewLabs.PlayerPrefs.Flush();
    }

    /// <summary>
    /// Records one match on the current map. It loads that map's four counters (zero when absent)
    /// into the fields, adds one win or loss plus the given kills and headshots, then writes them
    /// back to the same per-map keys. GameR.mapManager.curMapIndex is read for every key, so it
    /// must not change during the call.
    /// </summary>
    public void setCTJ(bool bWin, int CKills, int CHeadShots)
    {
        CWin = PreviewLabs.PlayerPrefs.GetInt("P.CWinMap" + GameR.mapManager.curMapIndex, 0);
        CLost = PreviewLabs.PlayerPrefs.GetInt("P.CLostMap" + GameR.mapManager.curMapIndex, 0);
        this.CKills = PreviewLabs.PlayerPrefs.GetInt("P.CKillsMap" + GameR.mapManager.curMapIndex, 0);
        this.CHeadShots = PreviewLabs.PlayerPrefs.GetInt("P.CHeadShotsMap" + GameR.mapManager.curMapIndex, 0);
        if (bWin)
        {
            CWin = CWin + 1;
        }
        else
        {
            CLost = CLost + 1;
        }
        // The parameters shadow the CKills and CHeadShots fields, hence the this. qualifiers. CWin
        // and CLost are not parameters, so they refer to the fields directly.
        this.CKills = this.CKills + CKills;
        this.CHeadShots = this.CHeadShots + CHeadShots;

        PreviewLabs.PlayerPrefs.SetInt("P.CWinMap" + GameR.mapManager.curMapIndex, CWin);
        PreviewLabs.PlayerPrefs.SetInt("P.CLostMap" + GameR.mapManager.curMapIndex, CLost);
        PreviewLabs.PlayerPrefs.SetInt("P.CKillsMap" + GameR.mapManager.curMapIndex, this.CKills);
        PreviewLabs.PlayerPrefs.SetInt("P.CHeadShotsMap" + GameR.mapManager.curMapIndex, this.CHeadShots);
        PreviewLabs.PlayerPrefs.Flush();
    }

    /// <summary>
    /// Only loads one map's counters into the C fields, with 0 for missing keys. It writes nothing,
    /// and it overwrites whatever global values initPlayer put there.
    /// </summary>
    public void getCTJ(int mapIndex)
    {
        CWin = PreviewLabs.PlayerPrefs.GetInt("P.CWinMap" + mapIndex, 0);
        CLost = PreviewLabs.PlayerPrefs.GetInt("P.CLostMap" + mapIndex, 0);
        CKills = PreviewLabs.PlayerPrefs.GetInt("P.CKillsMap" + mapIndex, 0);
        CHeadShots = PreviewLabs.PlayerPrefs.GetInt("P.CHeadShotsMap" + mapIndex, 0);

    }

    public void setEWin(int EWin)
    {
        this.EWin = EWin;
        PreviewLabs.PlayerPrefs.SetInt(PlayerREWin, EWin);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public void setELost(int ELost)
    {
        this.ELost = ELost;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRELost, ELost);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public void setEKills(int EKills)
    {
        this.EKills = EKills;
        PreviewLabs.PlayerPrefs.SetInt(PlayerREKills, EKills);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public void setEHeadShots(int EHeadShots)
    {
        this.EHeadShots = EHeadShots;
        PreviewLabs.PlayerPrefs.SetInt(PlayerREHeadShots, EHeadShots);
        PreviewLabs.PlayerPrefs.Flush();
    }

    /// <summary>
    /// Builds on the in-memory E fields rather than re-reading storage. Wins, losses and headshots
    /// accumulate, but EKills keeps the highest single-match value passed in.
    /// </summary>
    public void setETJ(bool bWin, int EKills, int EHeadShots)
    {
        if (bWin)
        {
            EWin = EWin + 1;
        }
        else
        {
            ELost = ELost + 1;
        }
        this.EHeadShots = this.EHeadShots + EHeadShots;
        PreviewLabs.PlayerPrefs.SetInt(PlayerREWin, EWin);
        PreviewLabs.PlayerPrefs.SetInt(PlayerRELost, ELost);
        PreviewLabs.PlayerPrefs.SetInt(PlayerREHeadShots, this.EHeadShots);
        // Strictly greater, so an equal count leaves the field and its key unchanged. For example,
        // with stored 12, a match of 12 is ignored and 15 replaces it.
        if (EKills > this.EKills)
        {
            this.EKills = EKills;
            PreviewLabs.PlayerPrefs.SetInt(PlayerREKills, EKills);
        }
        PreviewLabs.PlayerPrefs.Flush();
    }

    public void setSWin(int SWin)
    {
        this.SWin = SWin;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRSWin, SWin);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public void setSLost(int SLost)
    {
        this.SLost = SLost;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRSLost, SLost);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public void setSKills(int SKills)
    {
        this.SKills = SKills;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRSKills, SKills);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public void setSHeadShots(int SHeadShots)
    {
        this.SHeadShots = SHeadShots;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRSHeadShots, SHeadShots);
        PreviewLabs.PlayerPrefs.Flush();
    }

    /// <summary>
    /// Accumulates all four S counters from the in-memory values that initPlayer loaded, then
    /// writes all four keys and flushes once.
    /// </summary>
    public void setSTJ(bool bWin, int SKills, int SHeadShots)
    {
        if (bWin)
        {
            SWin = SWin + 1;
        }
        else
        {
            SLost = SLost + 1;
        }
        this.SKills = this.SKills + SKills;
        this.SHeadShots = this.SHeadShots + SHeadShots;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRSWin, SWin);
        PreviewLabs.PlayerPrefs.SetInt(PlayerRSLost, SLost);
        PreviewLabs.PlayerPrefs.SetInt(PlayerRSKills, this.SKills);
        PreviewLabs.PlayerPrefs.SetInt(PlayerRSHeadShots, this.SHeadShots);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public void setKWin(int KWin)
    {
        this.KWin = KWin;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRKWin, KWin);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public void setKLost(int KLost)
    {
        this.KLost = KLost;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRKLost, KLost);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public void setKKills(int KKills)
    {
        this.KKills = KKills;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRKKills, KKills);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public void setKHeadShots(int KHeadShots)
    {
        this.KHeadShots = KHeadShots;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRKHeadShots, KHeadShots);
        PreviewLabs.PlayerPrefs.Flush();
    }

    /// <summary>
    /// Same accumulation pattern as setSTJ, applied to the K group and its keys.
    /// </summary>
    public void setKTJ(bool bWin, int KKills, int KHeadShots)
    {
        if (bWin)
        {
            KWin = KWin + 1;
        }
        else
        {
            KLost = KLost + 1;
        }
        this.KKills = this.KKills + KKills;
        this.KHeadShots = this.KHeadShots + KHeadShots;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRKWin, KWin);
        PreviewLabs.PlayerPrefs.SetInt(PlayerRKLost, KLost);
        PreviewLabs.PlayerPrefs.SetInt(PlayerRKKills, this.KKills);
        PreviewLabs.PlayerPrefs.SetInt(PlayerRKHeadShots, this.KHeadShots);
        PreviewLabs.PlayerPrefs.Flush();
    }

	
    /// <summary>
    /// Adds to the running total; a negative kc lowers it.
    /// </summary>
    public void addKillCount(int kc)
    {
        killCount += kc;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRKillCount, killCount);
        PreviewLabs.PlayerPrefs.Flush();
    }
	
    /// <summary>
    /// Assigning through the deflevel property keeps leveltmp and defensePower in step. The raw
    /// level, not the offset one, goes to storage.
    /// </summary>
    public void setDefLevel(int level)
    {
        deflevel = level;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRDefLevel, level);
        PreviewLabs.PlayerPrefs.Flush();
    }
	
    public void setLevel(int level)
    {
        this.level = level;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRLevel, level);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public int getCoins()
    {
        return coins;
    }

    /// <summary>
    /// The property applies the offset in memory, while storage receives the plain amount, which
    /// initPlayer passes back through the same property.
    /// </summary>
    public void setCoins(int coins)
    {
        this.coins = coins;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRCoins, coins);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public float getDefense()
    {
        return defense;
    }

    /// <summary>
    /// As with coins, storage holds the plain value and only defensetmp is offset.
    /// </summary>
    public void setDefense(float defense)
    {
        this.defense = defense;
        PreviewLabs.PlayerPrefs.SetFloat(PlayerRDefense, defense);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public int getCurSelectedGun()
    {
        return curSelectedGun;
    }

    public void setCurSelectedGun(int curSelectedGun)
    {
        this.curSelectedGun = curSelectedGun;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRCurSelectedGun, curSelectedGun);
        PreviewLabs.PlayerPrefs.Flush();
    }
    public int getCurSelectedMainGun()
    {
        return curSelectedMainGun;
    }

    /// <summary>
    /// Logs a separator line on every call before saving.
    /// </summary>
    public void setCurSelectedMainGun(int curSelectedMainGun)
    {
        UnityEngine.Debug.Log("--------------------------------------");
        this.curSelectedMainGun = curSelectedMainGun;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRCurSelectedMainGun, curSelectedMainGun);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public int getCurSelectedSubGun()
    {
        return curSelectedSubGun;
    }

    public void setCurSelectedSubGun(int curSelectedSubGun)
    {
        this.curSelectedSubGun = curSelectedSubGun;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRCurSelectedSubGun, curSelectedSubGun);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public void setLevelUpgrade(float lu)
    {
        levelUpgrade = lu;
        PreviewLabs.PlayerPrefs.SetFloat(PlayerRLevelUpgrade, lu);
        PreviewLabs.PlayerPrefs.Flush();
    }
	
    public float getBlood()
    {
        return blood;
    }

    public void setBlood(float blood)
    {
        this.blood = blood;
    }

    /// <summary>
    /// Returns the remaining blood after subtraction so callers can check it in one step.
    /// </summary>
    public float ReduceBlood(float rblood)
    {
        blood -= rblood;
        return blood;
    }
    public void AddBlood(float ablood)
    {
        blood += ablood;
    }

    public void SetPlayerManager(PlayerRManager pm)
    {
        playerManager = pm;
    }

    public void setHead(int head)
    {
        this.head = head;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRHead, head);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public void setName(string name)
    {
        this.name = name;
        PreviewLabs.PlayerPrefs.SetString(PlayerRName, name);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public void setPid(string pid)
    {
        this.pid = pid;
        PreviewLabs.PlayerPrefs.SetString(PlayerRPid, pid);
        PreviewLabs.PlayerPrefs.Flush();
    }
    public void setDevn(string devn)
    {
        this.devn = devn;
        PreviewLabs.PlayerPrefs.SetString(PlayerRDevn, devn);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public void setData(bool bd)
    {
        data = bd;
        PreviewLabs.PlayerPrefs.SetBool(DATA, bd);
        PreviewLabs.PlayerPrefs.Flush();
    }
    /// <summary>
    /// Restores the profile from storage. Coins, defense and deflevel are assigned through their
    /// properties so the offsets and defensePower are applied. Defaults take over for missing keys:
    /// 2000 coins, main gun 7, and a deflevel of 0, which gives defensePower 1.0.
    /// </summary>
    public void initPlayer ()
	{
        data = PreviewLabs.PlayerPrefs.GetBool(DATA, true);

        coins = PreviewLabs.PlayerPrefs.GetInt(PlayerRCoins, 2000);
        defense = PreviewLabs.PlayerPrefs.GetFloat(PlayerRDefense, 0.0f);
        curSelectedGun = PreviewLabs.PlayerPrefs.GetInt(PlayerRCurSelectedGun, 0);
        curSelectedMainGun = PreviewLabs.PlayerPrefs.GetInt(PlayerRCurSelectedMainGun, 7);
        curSelectedSubGun = PreviewLabs.PlayerPrefs.GetInt(PlayerRCurSelectedSubGun, 0);
        deflevel = PreviewLabs.PlayerPrefs.GetInt(PlayerRDefLevel, 0);
        level = PreviewLabs.PlayerPrefs.GetInt(PlayerRLevel, 0);
        levelUpgrade = PreviewLabs.PlayerPrefs.GetFloat(PlayerRLevelUpgrade, 0.0f);
        // Loads the global C keys. Per-map C values appear only after setCTJ or getCTJ.
        CWin = PreviewLabs.PlayerPrefs.GetInt(PlayerRCWin, 0);
        CLost = PreviewLabs.PlayerPrefs.GetInt(PlayerRCLost, 0);
        CKills= PreviewLabs.PlayerPrefs.GetInt(PlayerRCKills, 0);
        CHeadShots = PreviewLabs.PlayerPrefs.GetInt(PlayerRCHeadShots, 0);
        EWin = PreviewLabs.PlayerPrefs.GetInt(PlayerREWin, 0);
        ELost = PreviewLabs.PlayerPrefs.GetInt(PlayerRELost, 0);
        EKills = PreviewLabs.PlayerPrefs.GetInt(PlayerREKills, 0);
        EHeadShots = PreviewLabs.PlayerPrefs.GetInt(PlayerREHeadShots, 0);

        SWin = PreviewLabs.PlayerPrefs.GetInt(PlayerRSWin, 0);
        SLost = PreviewLabs.PlayerPrefs.GetInt(PlayerRSLost, 0);
        SKills = PreviewLabs.PlayerPrefs.GetInt(PlayerRSKills, 0);
        SHeadShots = PreviewLabs.PlayerPrefs.GetInt(PlayerRSHeadShots, 0);

        KWin = PreviewLabs.PlayerPrefs.GetInt(PlayerRKWin, 0);
        KLost = PreviewLabs.PlayerPrefs.GetInt(PlayerRKLost, 0);
        KKills = PreviewLabs.PlayerPrefs.GetInt(PlayerRKKills, 0);
        KHeadShots = PreviewLabs.PlayerPrefs.GetInt(PlayerRKHeadShots, 0);

        head= PreviewLabs.PlayerPrefs.GetInt(PlayerRHead, 0);
        name = PreviewLabs.PlayerPrefs.GetString(PlayerRName, string.Empty);
        devn = PreviewLabs.PlayerPrefs.GetString(PlayerRDevn, string.Empty);
        // name and devn default to empty strings, while pid defaults to the literal "pid".
        pid= PreviewLabs.PlayerPrefs.GetString(PlayerRPid, "pid");

        bGift1 = PreviewLabs.PlayerPrefs.GetBool(PlayerRGift1, false);
        bGift2 = PreviewLabs.PlayerPrefs.GetBool(PlayerRGift2, false);
        bGift3 = PreviewLabs.PlayerPrefs.GetBool(PlayerRGift3, false);

        rateCount = PreviewLabs.PlayerPrefs.GetInt(rateCountStr, 0);

        killCount = PreviewLabs.PlayerPrefs.GetInt(PlayerRKillCount,0);
    }
}
