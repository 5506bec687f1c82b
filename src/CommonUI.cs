/*
 * Drives the shared top bar: UpdateCommon shows the player's coins and an icon for the current
 * game mode, and CommonBtnResponse acts on the button name stored in BtnClick.btnname. The mode
 * button closes whichever screen the game state says is open, then shows the mode picker. Other
 * buttons open the coin shop or gift screens. The begin button steps forward from the weapon
 * screens through recommended gear and the map to a match or to the zombie levels.
 */
using UnityEngine;

public class CommonUI : MonoBehaviour
{
    public static CommonUI commonUIScript;

    public UILabel coins;

    public UILabel mode;

    public UISprite modeSprite;

    private void Start()
    {
        // Each new instance replaces the static reference, so other scripts reach the most
        // recently started bar.
        commonUIScript = this;
        UpdateCommon();
    }

    private void Update()
    {
    }

    public void UpdateCommon()
    {
        coins.text = string.Empty + PlayerRManager.player.coins;
        // A mode without a case leaves the previous sprite in place.
        switch (GameR.modeManager.getCurMode())
        {
            case GameMode.CompetitiveMode:
                modeSprite.spriteName = "competive";
                break;
            case GameMode.EliteMode:
                modeSprite.spriteName = "elite";
                break;
            case GameMode.ZombieMode:
                modeSprite.spriteName = "zombie 1";
                break;
            default:
                break;
        }
    }

    public void CommonBtnResponse()
    {
        string name = BtnClick.btnname;
        if (name.Equals("SwitchMode"))
        {
            // Only the current state's screens are closed; any other state goes straight to the
            // mode picker.
            switch (GameR.gameState)
            {
                case GameState.RECOMMANDEQUIPED:
                    RecommandEquiped.recommandEquipedScript.ShowRecommandEquiped(false);
                    break;

                case GameState.WEAPON:
                    AttributeUI.attributeUIScript.ShowAttribute(false);
                    EquipUI.equipUIScript.ShowEquip(false);
                    ShopUI.shopUIScript.ShowShop(false);
                    WeaponUI.weaponUIScript.ShowWeapon(false);
                    break;

                case GameState.MAP:
                    MapUI.mapScript.ShowMap(false);
                    break;

                default:
                    break;
            }
            ModeUI.modeUIScript.ShowMode(true);
        }
        else if (name.Equals("CoinsBtn"))
        {
            ShopCoinsUI.shopCoinsUIScript.ShowShopCoins();
        }
        else if (name.Equals("LiBao"))
        {
            GiftUI.giftUIScript.ShowGiftUI();
        }
        else if (name.Equals("NewPLiBao"))
            NewPGiftUI.newpGiftUIScript.ShowNewPGiftUI(true);

        if (name.Equals("BeginButtom"))
        {
            switch (GameR.gameState)
            {
                case GameState.WEAPON:
                case GameState.EQUIP:
                case GameState.SHOP2:
                case GameState.Attribute:
                    AESWComm.aeswComm.ShowAESWComm(false);
                    RecommandEquiped.recommandEquipedScript.ShowRecommandEquiped(true);
                    break;

                case GameState.RECOMMANDEQUIPED:
                    RecommandEquiped.recommandEquipedScript.ShowRecommandEquiped(false);
                    MapUI.mapScript.ShowMap(true);
                    break;

                case GameState.MAP:
                    if (GameR.modeManager.curMode == GameMode.ZombieMode)
                    {
                        MapUI.mapScript.ShowMap(false);
                        LevelUI.levelUIScript.ShowLevel(true);
                    }
                    else
                    {
                        MapUI.mapScript.StartGame();
                    }
                    break;

                case GameState.LEVEL:
                    // The chosen zombie level is copied into ZombieQModeManager.curSelectLevel
                    // before LevelInfoUI is shown.
                    ZombieQModeManager.curSelectLevel = GameR.modeManager.zombieModeLevel;
                    LevelInfoUI.levelInfoUIScript.ShowLevelInfo();
                    break;

                // The settings and game-over states ignore the begin button.
                case GameState.SETTING:			
                case GameState.QGAMEOVER:
                    break;

                default:
                    break;
            }
        }
    }
}
