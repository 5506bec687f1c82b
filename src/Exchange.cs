/*
 * Shows a redeem-code dialog that puts the game in the EXCHANGE state and restores the earlier
 * state on close or success. Pressing Exchange starts the request coroutine with the typed code,
 * and ExchangeCodeHttpRet then reads the static result fields on GameManagerInterface.
 */
using UnityEngine;

public class Exchange : MonoBehaviour
{
	public GameObject exchangeObj;
	private GameState preState;
	
	public UILabel input;
	
	public static Exchange exchangeScript;
	
	// Use this for initialization
	void Start ()
	{
		exchangeObj.SetActive(false);
		exchangeScript = this;
	}
		
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public void ExchangeBtnResponse()
	{
		string btnname = BtnClick.btnname;
		if("OK".Equals(btnname))
		{
			exchangeObj.SetActive(false);	
			GameR.SetGameState(preState);			
		}else if("Exchange".Equals(btnname))
		{
			// The callback is passed as a string along with this object, so that string must keep
			// matching ExchangeCodeHttpRet.
			StartCoroutine(GameR.gameManagerInterface.exchangeGood(input.text,2L,gameObject,"ExchangeCodeHttpRet"));
		}
	}
	private void ExchangeCodeHttpRet()
	{
		// Results that arrive after the dialog has closed are ignored. A ret of 0 grants the item
		// by good_id, -1 shows nothing, and any other value reports an invalid code and keeps the
		// dialog open.
		if(GameR.gameState == GameState.EXCHANGE)
		{
			if(GameManagerInterface.ret == 0)
			{
				ShowMessage.msg.showMsg(GameManagerInterface.good_id);
				GameR.purchase.PayItem(GameManagerInterface.good_id);
				
				exchangeObj.SetActive(false);	
				GameR.SetGameState(preState);	
			}else if(GameManagerInterface.ret != -1)
			{
				ShowMessage.msg.showMsg(GameStringR.invalidCode);
			}
		}
	}
	
	public void ShowExchange()
	{
		// The state is saved before it changes; otherwise closing would return to EXCHANGE.
		preState = GameR.gameState;
		GameR.SetGameState(GameState.EXCHANGE);
		exchangeObj.SetActive(true);	
	}
}
