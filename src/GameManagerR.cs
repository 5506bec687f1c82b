/*
 * Runs one play session. StartGame clears tagged objects left from the previous round and has the
 * static managers on GameR build the map, the roles and the current gun. It then sets the player's
 * blood and arm size from the selected props and the mode, and shows the play UI. The class also
 * keeps a move counter persisted through PreviewLabs.PlayerPrefs, plus the game-over and win flags
 * that other code sets through the setters. GameR's managers and PlayerRManager.player must exist
 * before StartGame runs.
 */
using UnityEngine;

public class GameManagerR {
    #region
    public static string a = "QG";
    public const string YDSTR = "YDSTR";
    //移动的次数
    public int ydcount;

    public void AddYDCount()
    {
        // The count keeps growing in memory, but only values 1 to 7 are saved, so after a restart
        // the loaded count is at most 7; for example, a loaded 7 becomes 8 and is not stored.
        ydcount += 1;
        if (ydcount < 8)
        {
            PreviewLabs.PlayerPrefs.SetInt(YDSTR, ydcount);
            PreviewLabs.PlayerPrefs.Flush();
        }
    }
    #endregion

    //是否富翁模式结束
    public bool bGameOver;

    //是否胜利
    public bool bWin;

    public GameObject gui;

    public GameManagerR()
    {
        #region
        // Restores the saved move count, or 0 when none was stored.
        ydcount = PreviewLabs.PlayerPrefs.GetInt(YDSTR, 0);
        #endregion
    }

    /// <summary>
    /// Static, so the reward total is shared by every instance and is reset at the start of each
    /// game.
    /// </summary>
    public static int rewardCoins = 0;

	public void StartGame(){
        rewardCoins = 0;

        //清理
        ClearAll();
        ClearEffect();
        ClearMap();

        //地图
        GameR.mapManager.CreateMap();

        //角色
        GameR.modeManager.CreateModeRoles();

        //装备当前枪
        GameR.weaponManager.EquipeCurSelectedGun();
        Debug.Log(  "GameR.weaponManager.getCurSelectedGun:" + GameR.weaponManager.getCurSelectedGun() );

        PlayerR player = PlayerRManager.GetPlayer();

        if (GameR.propManager.getCurSelectedArmorCount() > 0)
        {
            // Armor adds its power on top of the base 100 blood; an armor of power 50 gives 150.
            player.setBlood(100 + GameR.propManager.getCurSelectedArmor().getPower());
        }
        else
        {
            player.setBlood(100f);
        }

        int selectGlovesCount = GameR.propManager.getCurSelectedGlovesCount();

        if ( selectGlovesCount > 0)
        {
            PropR gloves = GameR.propManager.getCurSelectedGloves();
            // Arm length is scaled by the horizontal screen factor: gloves use their power, and
            // without gloves a base of 20 is used, so an xScale of 1.5 gives 30.
            ArmR.lSize = gloves.power * AdjustGui.xScale;
        }
        else
        {
            ArmR.lSize = 20 * AdjustGui.xScale;
        }

        if (GameR.modeManager.curMode == GameMode.ZombieMode)
        {
            // Zombie mode adds a defense bonus, from player level and selected level, on top of
            // the armor-adjusted blood. It then tells the player the total of boss, medium boss
            // and ordinary enemies to kill.
            player.setBlood(player.blood + NumericalZombieModeManager.getPlayerDefense(player.level, ZombieQModeManager.curSelectLevel) );
            ShowMessage.msg.showMsg(string.Format(GameR.Instance.GetCharStr("needKill"), NumericalZombieModeManager.getEnemyCountBoss(ZombieQModeManager.curSelectLevel) + NumericalZombieModeManager.getEnemyCountUnBoss(ZombieQModeManager.curSelectLevel) + NumericalZombieModeManager.getEnemyCountMediumBoss(ZombieQModeManager.curSelectLevel)));
        }


        Debug.Log("player blood:"+player.blood);
		//游戏开始
		bGameOver = false;
		PlayUI.playUIScript.ShowPlay(true);

        Debug.Log("player.curSelectedGun" + player.curSelectedGun);
        Debug.Log("player.curSelectedMainGun" + player.curSelectedMainGun);
        Debug.Log("player.curSelectedSubGun" + player.curSelectedSubGun);

        RenderSettings.skybox =  GamePlayR.gameRes.skybox1;
    }

    public void ClearEffect(){
        
		// FindGameObjectsWithTag only returns active objects, so inactive effects or eggs survive
		// this sweep.
		GameObject[] efsGameObject = GameObject.FindGameObjectsWithTag("EF");
		foreach(GameObject eft in efsGameObject){
			Object.Destroy(eft.gameObject);
		}

        efsGameObject = GameObject.FindGameObjectsWithTag("Egg");
        foreach (GameObject eft in efsGameObject)
        {
            Object.Destroy(eft.gameObject);
        }
	}

	public void ClearMap(){
		GameObject[] efsGameObject = GameObject.FindGameObjectsWithTag("MAP");
		foreach(GameObject eft in efsGameObject){
			Object.Destroy(eft.gameObject);
		}

	}

	public void ClearAll(){
		GameObject[] enemyGameObject = GameObject.FindGameObjectsWithTag("GangstersDeath");
		
		foreach(GameObject enemy in enemyGameObject){
			Object.Destroy(enemy.gameObject);
		}
		
		enemyGameObject = GameObject.FindGameObjectsWithTag("Gangsters");
		
		foreach(GameObject enemy in enemyGameObject){
			Object.Destroy(enemy.gameObject);
		}

        enemyGameObject = GameObject.FindGameObjectsWithTag("Medical");

        foreach (GameObject enemy in enemyGameObject)
        {
            Object.Destroy(enemy.gameObject);
        }

        //Zombie Mode
        enemyGameObject = GameObject.FindGameObjectsWithTag("Zombie");

        foreach (GameObject enemy in enemyGameObject)
        {
            Object.Destroy(enemy.gameObject);
        }

        enemyGameObject = GameObject.FindGameObjectsWithTag("ZombieDeath");

        foreach (GameObject enemy in enemyGameObject)
        {
            Object.Destroy(enemy.gameObject);
        }

	}

	public void SetPlayerPosition(){
		// The spawn child index cycles through the current map's player positions: with 3
		// positions, levels 1 and 4 both use PlayerPos0. The map lookup passes the index minus
		// one, while the child name uses the index itself.
		GameObject pPos = GameObject.FindGameObjectWithTag("PlayerPosition").transform.FindChild("Map" + GameR.mapManager.GetCurMapIndex()).transform.FindChild("PlayerPos" + (( GangsterManagerS.curSelectLevel - 1) % GameR.mapManager.GetMapByIndex(GameR.mapManager.GetCurMapIndex() - 1).playerPosCount )).gameObject;
		
		Transform camera = GameObject.FindGameObjectWithTag("FPSCamera").transform;
		Transform player = GameObject.FindGameObjectWithTag("Player").transform;
		player.position = pPos.transform.position;
		// The player only takes the spawn point's position, and the camera only its rotation.
		camera.rotation = pPos.transform.rotation;
		
	}

    //游戏是否结束
    public void SetbGameOver(bool bOver) {
        bGameOver = bOver;
    }

    //是否赢
    public void SetbWin(bool bWin) {
        this.bWin = bWin;
    }
}
