/*
 * Shows a support panel over play by switching the game state to KEFU, and restores the state
 * saved on opening when the OK button is pressed.
 */
using UnityEngine;

public class KeFu : MonoBehaviour
{
    public GameObject keFuObj;
    public static KeFu keFuScript;
    GameState preState;
    void Start()
    {
        keFuScript = this;
        keFuObj.SetActive(false);
    }
    void Update()
    {
    }
    public void ShowKeFu()
    {
        preState = GameR.gameState;
        GameR.SetGameState(GameState.KEFU);
        keFuObj.SetActive(true);
    }
    public void KeFuBtnResponse()
    {
        string battonName = BtnClick.btnname;
        if (battonName.Equals("OK"))
        {
            GameR.SetGameState(preState);
            keFuObj.SetActive(false);
        }
    }
}
