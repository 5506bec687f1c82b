/*
 * Shows the mission panel for the level picked in the map-grouped list. ShowLevelInfo fills three
 * task lines and the map title, then replays the background scale tween. The button handler either
 * closes the panel and returns to the level state or passes on to the upgrade screen. Start must
 * run first, because it publishes the static instance that other screens call.
 */
using UnityEngine;

public class LevelInfoUI : MonoBehaviour {

    public static LevelInfoUI levelInfoUIScript;
    public GameObject levelSelectedUI;
    public UILabel task1;
    public UILabel task2;
    public UILabel task3;
    public TweenScale bgScale;
    public UILabel title;
    
    void Start () {
        levelInfoUIScript = this;
        levelSelectedUI.SetActive(false);
    }

    void Update () {
        
    }

    public void ShowLevelInfo()
    {
        GameR.SetGameState(GameState.LEVELSELECT);
        bgScale.ResetToBeginning();
        bgScale.PlayForward();
        levelSelectedUI.SetActive(true);
        // Each task template has its "$" placeholder replaced by the enemy count for the selected
        // level; the "" + turns the number into a string.
        task1.text = GameStringR.task1.Replace("$",""+NumericalZombieModeManager.getEnemyCountUnBoss(ZombieQModeManager.curSelectLevel));
        task2.text = GameStringR.task2.Replace("$",""+NumericalZombieModeManager.getEnemyCountMediumBoss(ZombieQModeManager.curSelectLevel));
        task3.text = GameStringR.task3.Replace("$", "" + NumericalZombieModeManager.getEnemyCountBoss(ZombieQModeManager.curSelectLevel));
        title.text = GameR.mapManager.GetCurMap().name;
    }

    public void LevelSelectedBtnResponse()
    {
        string btn = BtnClick.btnname; 
        if ("Start".Equals(btn))
        {
            levelSelectedUI.SetActive(false);
            UpgradeTjUI.upgradeTjUIScript.ShowUpgradeTj(true);
           
        }
        else if ("Close".Equals(btn))
        {
            levelSelectedUI.SetActive(false);
            GameR.SetGameState(GameState.LEVEL); 
        }
    }
    
}
