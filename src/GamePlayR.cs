/*
 * Bootstraps the play scene. Awake caches the components on the object tagged Games in static
 * fields that other scripts read. Start hands GameResR's prefab arrays to GameR's weapon, map and
 * prop managers, then starts one game through GameR.gameManager.
 */
using UnityEngine;

public class GamePlayR : MonoBehaviour
{

    public static GameSoundResPlayR gameSoundResPlay;
    public static GameResR gameRes;
    public static MoveR move;
    public static EffectsManagerR effectsManager;
    public static ArmR arm;

    private bool bStartGame = false;
    private bool bGame = false;

    // Use this for initialization
    void Awake()
    {
        // Blood is reset here before GameManagerR.StartGame recomputes it from armor and mode.
        PlayerRManager.player.blood = 100.0f;
        gameSoundResPlay = GameObject.FindGameObjectWithTag("Games").GetComponent<GameSoundResPlayR>();
        gameRes = GameObject.FindGameObjectWithTag("Games").GetComponent<GameResR>();
        move = GameObject.FindGameObjectWithTag("Games").GetComponent<MoveR>();
        effectsManager = GameObject.FindGameObjectWithTag("Games").GetComponent<EffectsManagerR>();
        arm = GameObject.FindGameObjectWithTag("Games").GetComponent<ArmR>();
    }

    // Use this for initialization
    void Start()
    {

        // Runs only when GameR created its managers on the Android path; otherwise no game is
        // started from here. bGame stops the prefabs from being handed over twice.
        if (GameR.weaponManager != null && !bGame)
        {
            GameR.weaponManager.SetWeaponsPref(gameRes.weapons);
            GameR.mapManager.setMapsRref(gameRes.maps);
            GameR.propManager.SetDecoyPref(gameRes.decoy);
            bGame = true;
            bStartGame = true;
        }

        if (bStartGame)
        {
            bStartGame = false;
            GameR.gameManager.StartGame();
        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
