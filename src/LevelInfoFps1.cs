/*
 * Runs the mission briefing screen: it shows the current mode's goals, then loads the chosen map
 * asynchronously behind a progress bar. The Play button starts the load coroutine with activation
 * held back and switches the state to PROGRESS. OnGUI then copies the load progress into the
 * slider and, once it reaches 0.9 or finishes, schedules CompleteSlider to let the scene activate.
 * The Close button returns to the store's level list.
 */
using UnityEngine;
using System.Collections;

public class LevelInfoFps1 : MonoBehaviour
{
    public static LevelInfoFps1 levelInfoFps1;
    public GameObject levelInfo;
    public UILabel task;
    public UILabel task2;
    public UISlider slider;

    // Use this for initialization
    void Start()
    {
        levelInfoFps1 = this;
        levelInfo.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void ShowLevelInfo(bool bShow)
    {
        if (bShow)
        {
            slider.gameObject.SetActive(false);
            GameR.SetGameState(GameState.LEVELINFO);
            levelInfo.SetActive(true);

            // Only the two modes below fill in the goal labels; any other mode leaves their
            // earlier text.
            switch (GameR.modeManager.curMode)
            {
                case GameMode.BreakBomb:
                    task.text = "Defuse Bombs:" + NumericalBreakBombModeManager.getNeedBreakBombCount(BreakBombModeManager.curSelectLevel);
                    task2.text = "Kill Gangsters:" + NumericalBreakBombModeManager.getGangstersCount(BreakBombModeManager.curSelectLevel);
                    break;
                case GameMode.HostageRescue:
                    task.text = "Rescue Hostages:" + NumericalHostageRescueModeManager.getNeedRescueHostageCount(HostageRescueModeManager.curSelectLevel);
                    task2.text = "Kill Gangsters:" + NumericalHostageRescueModeManager.getGangstersCount(HostageRescueModeManager.curSelectLevel);
                    break;
            }
        }
        else
        {
            levelInfo.SetActive(false);
        }
    }

    //////////////////////
    //加载场景 with loading
    //////////////////////
    public static string LScene = "map";
    IEnumerator loadScene()
    {
        // The scene name is "map" plus the map index; for example, index 3 loads "map3".
        LScene = "map" + GameR.mapManager.curMapIndex;
        Debug.Log(LScene);
        GameR.async = Application.LoadLevelAsync(LScene);
        // With activation held, Unity's load progress stops at 0.9 until CompleteSlider releases
        // it, so the bar shows before the switch.
        GameR.async.allowSceneActivation = false;
        yield return GameR.async;
    }





    public void OnClick()
    {
        // Clicks are ignored while loading, so Play cannot start a second load.
        if (GameR.gameState != GameState.PROGRESS)
        {
            string batonName = UIButton.current.gameObject.name;
            Debug.Log(batonName);
            switch (batonName)
            {
                case "PlayBtn":
                    GameR.SetSensitivityValue(GameR.sensitivityValue);
                    GameR.SetSmoothSpeed(GameR.smoothSpeed);
                    //////////////////////
                    //加载场景 with loading
                    //////////////////////
                    StartCoroutine(loadScene());
                    ShowProgressUI();
                    break;
                case "CloseBtn":
                    ShowLevelInfo(false);
                    StoreFps1.storeScript.ShowLevel(true);
                    break;
            }
            GameSoundResR.gameSoundRes.ButtonClick();
        }
    }





    void OnGUI()
    {
        if (GameR.gameState == GameState.PROGRESS)
        {
            slider.value = GameR.async.progress;
            // Every OnGUI call past this point queues another CompleteSlider; each one only sets
            // the same activation flag.
            if (GameR.async.progress >= 0.9f || GameR.async.isDone)
            {
                Invoke("CompleteSlider", 0.1f);
                slider.value = 1.0f;
            }
        }
    }
    public void CompleteSlider()
    {

        GameR.async.allowSceneActivation = true;

    }
    public void ShowProgressUI()
    {
        GameR.SetGameState(GameState.PROGRESS);
        slider.gameObject.SetActive(true);
    }
}
