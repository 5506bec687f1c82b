/*
 * Runs a popup that offers one of three gift bundles. ShowAward opens the panel with only the
 * chosen bundle visible and remembers its type. The setTween methods replay that bundle's entry
 * animations, and OnClickSure requests the matching product through PaymentTool. On success, the
 * callback adds coins, items or weapons, queues reward popups, refreshes the store and updates the
 * related gift buttons. Both callbacks hide the loading overlay that OnClickSure showed first, and
 * ShowAward must run before OnClickSure so that the stored type matches the bundle on screen.
 */
using UnityEngine;

public class BuyBigGiftPacks : MonoBehaviour
{
    public GameObject GiftPacks01;
    public GameObject GiftPacks02;
    public GameObject GiftPacks03;
    public GameObject _01_033_2;
    public GameObject _02_022_2;
    public GameObject _03_011_2;
    public GameObject sure;
    public UITweener[] uitween;
    /// <summary>
    /// Set by ShowAward and read by OnClickSure to choose the product and rewards; it holds
    /// AwardType01 until ShowAward runs.
    /// </summary>
    private AwardType _curAwardType;
    public GameObject BuyBigGiftPacksObj;
    public static BuyBigGiftPacks instance;

    /// <summary>
    /// Placement string passed to every PurchaseProduct call from this panel; because it is static,
    /// a change applies to every instance.
    /// </summary>
    public static string position = "pos2";

    private void Start()
    {
        // Only the first instance to start becomes the shared instance; later ones leave it
        // unchanged.
        if (instance == null)
        {
            instance = this;
        }
        // The panel starts hidden and opens only through ShowAward.
        BuyBigGiftPacksObj.SetActive(false);
    }

    /// <summary>
    /// 显示奖励
    /// </summary>
    public void ShowAward(AwardType type)
    {
        BuyBigGiftPacksObj.SetActive(true);
        // All three bundles are hidden first, so exactly one is visible after the switch; a type
        // without a case leaves the panel open with none shown.
        GiftPacks01.SetActive(false);
        GiftPacks02.SetActive(false);
        GiftPacks03.SetActive(false);
        _curAwardType = type;
        switch (type)
        {
            case AwardType.AwardType01:
                ShowAward01();
            GameSoundResR.gameSoundRes.Playshowgiftbag_1();
                break;
            case AwardType.AwardType02:
                ShowAward02();
            GameSoundResR.gameSoundRes.Playshowgiftbag_2();
                break;
            case AwardType.AwardType03:
                ShowAward03();
            GameSoundResR.gameSoundRes.Playshowgiftbag_3();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 显示奖励01
    /// </summary>
    private void ShowAward01()
    {
        GiftPacks01.SetActive(true);
    }

    /// <summary>
    /// 显示奖励02
    /// </summary>
    private void ShowAward02()
    {
        GiftPacks02.SetActive(true);
    }

    /// <summary>
    /// 显示奖励03
    /// </summary>
    private void ShowAward03()
    {
        GiftPacks03.SetActive(true);
    }

    /// <summary>
    /// 关闭
    /// </summary>
    public void OnClickClose()
    {
        BuyBigGiftPacksObj.SetActive(false);
    }

    public void setTween01()
    {
        // Each call restarts an NGUI tween on a named child; FindChild returns null when the child
        // is missing, so the .gameObject access throws and the remaining tweens in this method do
        // not start.
        setTweenScale(GiftPacks01.transform.FindChild("bg").gameObject);
        setTweenScale(_01_033_2);
        setTweenScale(_01_033_2.transform.FindChild("01").gameObject);
        setTweenRotation(_01_033_2.transform.FindChild("01").gameObject);
        setTweenColor(_01_033_2.transform.FindChild("01").gameObject);
        this.setsure();
    }

    public void setTween02()
    {
        setTweenScale(_02_022_2);
        setTweenColor(_02_022_2.transform.FindChild("01").gameObject);
        this.setsure();
    }
    public void setTween03()
    {
        setTweenScale(_03_011_2);
        setTweenScale(_03_011_2.transform.FindChild("01").gameObject);
        setTweenRotation(_03_011_2.transform.FindChild("01").gameObject);
        setTweenColor(_03_011_2.transform.FindChild("01").gameObject);
        setTweenScale(_03_011_2.transform.FindChild("bg").gameObject);
        setTweenColor(_03_011_2.transform.FindChild("007").gameObject);
        setTweenColor(_03_011_2.transform.FindChild("008").gameObject);
        setTweenColor(_03_011_2.transform.FindChild("006").gameObject);
        this.setsure();
    }

    /// <summary>
    /// Replays colour fades on the label, item and button children of the confirm object; all three
    /// setTween methods end with this call.
    /// </summary>
    public void setsure()
    {
        this.setTweenColor(sure.transform.FindChild("lable").gameObject);
        this.setTweenColor(sure.transform.FindChild("item").gameObject);
        this.setTweenColor(sure.transform.FindChild("btn").gameObject);
    }

    public void setTweenScale(GameObject go)
    {
        // Enabling and then resetting restarts the tween from its first frame, even if it already
        // finished; the object must carry this tweener, or GetComponent returns null and the call
        // throws.
        go.GetComponent<TweenScale>().enabled = true;
        go.GetComponent<TweenScale>().ResetToBeginning();
    }

    public void setTweenRotation(GameObject go)
    {
        go.GetComponent<TweenRotation>().enabled = true;
        go.GetComponent<TweenRotation>().ResetToBeginning();
    }
    public void setTweenColor(GameObject go)
    {
        go.GetComponent<TweenColor>().enabled = true;
        go.GetComponent<TweenColor>().ResetToBeginning();
    }

    /// <summary>
    /// 购买
    /// </summary>
    public void OnClickSure()
    {
        // The loading overlay shown here is hidden by both the success callback and the failure
        // callback in each branch.
        LoadData.Instance.ShowLoadData();

        switch (_curAwardType)
        {
            case AwardType.AwardType01:
                // Product index 3 pays for the first bundle; the first callback runs on success
                // and the second on failure.
                PaymentTool.PurchaseProduct(3, position
                , () =>
                {
                    #region 购买成功

                    // If the recommendation panel is open, weapon 3 is equipped at once and the
                    // panel is refreshed through ShowRecommend(true).
                    if (Recommended.instance.Recommend.activeInHierarchy)
                    {
                        GameR.weaponManager.EquipeGun(3);
                        GameSoundResR.gameSoundRes.PlayEquip();
                        Recommended.instance.ShowRecommend(true);
                    }
                    PlayerRManager.player.setCoins(PlayerRManager.player.coins + 2000);
                    // The popup queue is cleared so that only this purchase's rewards show:
                    // entries for 3 and 2, then the 2000 coins, displayed in the order they were
                    // added.
                    ShowPopup.popups.Clear();
                    Popups popup = new Popups(3, 0);
                    ShowPopup.popups.Add(popup);
                    Popups popup22 = new Popups(2, 0);
                    ShowPopup.popups.Add(popup22);
                    Popups popup1 = new Popups(GoodsItem.GoodsType.money, 2000);
                    ShowPopup.popups.Add(popup1);
                    ShowPopup.Showpopup.showPopupList();

                    // Both weapons are activated before UpdateStore is called.
                    WeaponR wagun = GameR.weaponManager.GetWeapon(3);
                    wagun.setActive(true, false);

                    WeaponR rengong = GameR.weaponManager.GetWeapon(2);
                    rengong.setActive(true, false);

                    Store.storeScript.UpdateStore();

                    // In the map state, the map's gift display is refreshed as well.
                    if (GameR.gameState == GameState.MAP)
                    {
                        GiftBagInMap.instance.Showgift();
                    }

                    // Once either weapon is active, gift button 4 gives way to button 5 in the
                    // store, and bigGiftBtn01Obj and the menu's button 4 are hidden; otherwise
                    // button 4 stays shown in both places.
                    if (GameR.weaponManager.GetWeapon(3).active || GameR.weaponManager.GetWeapon(2).active)
                    {
                        Store.storeScript.BigGiftPacksBtn4Obj.SetActive(false);
                        Store.storeScript.BigGiftPacksBtn5Obj.SetActive(true);
                        Store.storeScript.bigGiftBtn01Obj.SetActive(false);
                        Menu.menuScript.BigGiftPacksBtn4.SetActive(false);
                    }
                    else
                    {
                        Store.storeScript.BigGiftPacksBtn4Obj.SetActive(true);
                        Store.storeScript.BigGiftPacksBtn5Obj.SetActive(false);
                        Menu.menuScript.BigGiftPacksBtn4.SetActive(true);
                    }

                    LoadData.Instance.HideLoadData();
                    #endregion
                },
                () =>
                {
                    #region 购买失败
                    LoadData.Instance.HideLoadData();
                    #endregion
                });
                break;
            case AwardType.AwardType02:
                // Product index 4 pays for the second bundle: 15 medkits, 5 of the currently
                // selected grenade type, 5 rounds for weapon 8 and 1000 coins.
                PaymentTool.PurchaseProduct(4, position
                , () =>
                {
                    #region 购买成功

                    if (Recommended.instance.Recommend.activeInHierarchy)
                    {
                        Recommended.instance.ShowRecommend(true);
                    }
                    PropR medical = GameR.propManager.getMedical();
                    medical.setCount(medical.getCount() + 15, false);

                    PropR pro = GameR.propManager.getCurSelectedGrenades();
                    pro.setCount(pro.getCount() + 5, false);

                    // All of weapon 8's ammo is summed, 5 is added, and the total is split into
                    // clips of six with the remainder loaded; for example, 2 loaded plus 3 clips
                    // of 6 gives 2 + 18 + 5 = 25, stored as 4 clips and 1 loaded round.
                    int bulletCount = GameR.weaponManager.GetWeapon(8).getBullets() + GameR.weaponManager.GetWeapon(8).getClips() * GameR.weaponManager.GetWeapon(8).getBulletsPerClip() + 5;
                    WeaponR ksg = GameR.weaponManager.GetWeapon(8);
                    ksg.setClips(bulletCount / 6, false);
                    ksg.setBullets(bulletCount % 6, false);

                    PlayerRManager.player.setCoins(PlayerRManager.player.coins + 1000);
                    ShowPopup.popups.Clear();
                    // The popups list grenades, medkits and coins in that order; the added rounds
                    // get no popup.
                    Popups popup = new Popups(GoodsItem.GoodsType.grenadeAndFlashBomb, 5);
                    ShowPopup.popups.Add(popup);
                    Popups popup22 = new Popups(GoodsItem.GoodsType.medical, 15);
                    ShowPopup.popups.Add(popup22);
                    Popups popup1 = new Popups(GoodsItem.GoodsType.money, 1000);
                    ShowPopup.popups.Add(popup1);
                    ShowPopup.Showpopup.showPopupList();

                    if (GameR.gameState == GameState.MAP)
                    {
                        GiftBagInMap.instance.Showgift();
                    }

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
                break;
            case AwardType.AwardType03:
                // Product index 8 pays for the third bundle: weapon 5, two medkits and 20000
                // coins, after which the store's bigGiftBtn02Obj is hidden.
                PaymentTool.PurchaseProduct(8, position
                , () =>
                {
                    #region 购买成功

                    if (Recommended.instance.Recommend.activeInHierarchy)
                    {
                        // As with the first bundle, an open recommendation panel gets weapon 5
                        // equipped immediately.
                        GameR.weaponManager.EquipeGun(5);
                        GameSoundResR.gameSoundRes.PlayEquip();

                        Recommended.instance.ShowRecommend(true);
                    }
                    PropR medical = GameR.propManager.getMedical();
                    medical.setCount(medical.getCount() + 2, false);
                    PlayerRManager.player.setCoins(PlayerRManager.player.coins + 20000);
                    ShowPopup.popups.Clear();
                    Popups popup = new Popups(5, 0);
                    ShowPopup.popups.Add(popup);
                    Popups popup22 = new Popups(GoodsItem.GoodsType.medical, 2);
                    ShowPopup.popups.Add(popup22);
                    Popups popup1 = new Popups(GoodsItem.GoodsType.money, 20000);
                    ShowPopup.popups.Add(popup1);
                    ShowPopup.Showpopup.showPopupList();

                    WeaponR fnfal = GameR.weaponManager.GetWeapon(5);
                    fnfal.setActive(true, false);
                    Store.storeScript.UpdateStore();

                    if (GameR.gameState == GameState.MAP)
                    {
                        GiftBagInMap.instance.Showgift();
                    }
                    LoadData.Instance.HideLoadData();
                    Store.storeScript.bigGiftBtn02Obj.SetActive(false);
                    #endregion
                },
                () =>
                {
                    #region 购买失败
                    LoadData.Instance.HideLoadData();
                    #endregion
                });
                break;
            default:
                break;
        }

        // The panel closes as soon as the purchase request is issued, whatever the outcome;
        // rewards and hiding the overlay are left to the callbacks.
        BuyBigGiftPacksObj.SetActive(false);
    }

    /// <summary>
    /// 大礼包类型枚举
    /// </summary>
    public enum AwardType
    {
        AwardType01,
        AwardType02,
        AwardType03,
    }
}
