/*
 * Buys a coin pack when its button is clicked. The product index comes from the object's name. On
 * success, buyCoinNum coins are added, shown in a popup and the store is refreshed; either outcome
 * hides the loading overlay shown first.
 */
using UnityEngine;

public class BuyCoinsBtnClick : MonoBehaviour {

    private int _index;
    [Header("购买金币的数量")]
    public int buyCoinNum;
	// Use this for initialization
	void Start ()
	{
	    // The name's last character must be a digit: an object named ending in 3 buys product
	    // index 2, and a non-digit ending throws when Start runs.
	    _index = int.Parse(gameObject.name.Substring(gameObject.name.Length - 1));
	}
	
	public void OnClick()
	{
        Debug.Log("aaaaaaaaaaaaaaaaaaaaaa");

        LoadData.Instance.ShowLoadData();

        PaymentTool.PurchaseProduct(_index - 1, "pos5"
        , () =>
        {
            #region 购买成功
            Debug.Log("sssssssssssssssssssssssssssssss");
            PlayerRManager.player.setCoins(PlayerRManager.player.coins + buyCoinNum);
            ShowPopup.popups.Clear();
            Popups popup1 = new Popups(GoodsItem.GoodsType.money, buyCoinNum);
            ShowPopup.popups.Add(popup1);
            ShowPopup.Showpopup.showPopupList();
            Store.storeScript.UpdateStore();

            LoadData.Instance.HideLoadData();
            #endregion

        },
        () =>
        {
            #region 购买失败
            LoadData.Instance.HideLoadData();
            #endregion

        });
	}
}
