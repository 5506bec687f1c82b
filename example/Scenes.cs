// The scenes of the build, as Unity would load them: each builder creates the root objects that carry
// the game's components and wires what a scene would (the few children and data the scripts look up).
using UnityEngine;

namespace GameStart
{
    public static class Scenes
    {
        public static void Register()
        {
            EngineHost.RegisterScene("UI2", UI2);
        }

        public static GameObject Root(string name)
        {
            foreach (GameObject go in EngineHost.Objects)
                if (go.transform.parent == null && go.name == name)
                    return go;
            return new GameObject(name);
        }

        // The object at a path under the parent, made where it is missing.
        public static GameObject Path(GameObject parent, string path)
        {
            foreach (string part in path.Split('/'))
            {
                Transform t = parent.transform.Find(part);
                if (t == null)
                {
                    t = new GameObject(part).transform;
                    t.parent = parent.transform;
                }
                parent = t.gameObject;
            }
            return parent;
        }

        static T Add<T>(string name, string tag = "Untagged") where T : Component
        {
            GameObject go = Root(name);
            go.tag = tag;
            return go.AddComponent<T>();
        }

        static T Child<T>(Component owner, string path) where T : Component
        {
            GameObject go = Path(owner.gameObject, path);
            return go.GetComponent<T>() ?? go.AddComponent<T>();
        }

        static void UI2()
        {
            GameObject games = Root("Games");
            games.tag = "Games";
            games.AddComponent<GameR>();
            games.AddComponent<GameSoundResR>();
            games.AddComponent<GameSoundManager>();
            Add<Loading>("Loading");
            Add<LoadData>("LoadData");
            Add<Menu>("Menu");
            Store store = Add<Store>("Store");
            store.Language = Child<UIPopupList>(store, "Language");
            store.Language.items.Add("English");
            store.Language.items.Add("Chinese");
            store.map = Path(store.gameObject, "map");
            store.rankScores = new UILabel[4];
            for (int i = 0; i < 4; i++)
            {
                store.rankScores[i] = Child<UILabel>(store, "map/Rank" + (i + 1) + "/Score");
                Path(store.gameObject, "map/Rank" + (i + 1) + "/Label");
            }
            store.wps = new UISprite[8];
            for (int i = 0; i < store.wps.Length; i++)
            {
                store.wps[i] = Child<UISprite>(store, "weapon/LW" + (i + 1));
                Child<UILabel>(store, "weapon/LW" + (i + 1) + "/Label");
            }
            store.wpPrice = Child<UILabel>(store, "weapon/price/wpPrice");
            Path(store.gameObject, "weapon/price/Gold");
            Path(store.gameObject, "weapon/price/addfree");
            store.sign = Path(store.gameObject, "sign");
            store.signBtn = Path(store.gameObject, "signBtn");
            for (int i = 1; i <= 7; i++)
                Path(store.signBtn, "SignBtn" + i);
            ShowMessage message = Add<ShowMessage>("ShowMessage");
            message.msgPanel = Path(message.gameObject, "msgPanel");
            message.ta = new TweenAlpha[] { Child<TweenAlpha>(message, "msgPanel") };
            ShowPopup popup = Add<ShowPopup>("ShowPopup");
            popup.PictureName = new GameObject[9];
            for (int i = 0; i < popup.PictureName.Length; i++)
            {
                popup.PictureName[i] = Path(popup.gameObject, "PopupPanel/Picture" + i);
                Child<UILabel>(popup, "PopupPanel/Picture" + i + "/num");
            }
            Add<CommonUI>("CommonUI");
            Add<Exit>("Exit");
            Add<SettingUI>("SettingUI");
            store.sign.AddComponent<Sign>();
            Add<ShopCoinsUI>("ShopCoinsUI");
            Add<NewPGiftUI>("NewPGiftUI");
            Add<BuyBigGiftPacks>("BuyBigGiftPacks");
            Add<KeFu>("KeFu");
            Add<Exchange>("Exchange");
            Add<Purchase>("Purchase");
            ModeUI mode = Add<ModeUI>("ModeUI");
            mode.modeUI = Path(mode.gameObject, "modeUI");
            Child<GiftUI>(mode, "modeUI/GiftUI");
            Add<MapUI>("MapUI");
            Add<LevelUI>("LevelUI");
            Add<LevelS>("LevelS");
            Add<LevelInfoUI>("LevelInfoUI");
            Add<AESWComm>("AESWComm");
            Add<WeaponUI>("WeaponUI");
            Add<EquipUI>("EquipUI");
            Add<ShopUI>("ShopUI");
            Add<AttributeUI>("AttributeUI");
            Add<UpgradeUI>("UpgradeUI");
            Add<UpgradeTjUI>("UpgradeTjUI");
            Add<TJWpUI>("TJWpUI");
            Add<Recommended>("Recommended");
            Add<RecommandEquiped>("RecommandEquiped");
            Add<GiftBagInMap>("GiftBagInMap");
            Add<ProgressUI>("ProgressUI");
            UpgradeAndBegin();
        }

        // The upgrade cost (GameR's inspector values); the panels with their widgets and hold buttons inside
        // the objects the scripts show and hide (the offer's name is a child of tjObj, which UpgradeTjUI shows
        // through it); the zombie levels' template; a mark per game mode for ModeUI; the sniper store's link.
        static void UpgradeAndBegin()
        {
            GameR game = Root("Games").GetComponent<GameR>();
            game.startcoinnum = 1000;
            game.addcoinnum = 500;
            UpgradeUI upgrade = Root("UpgradeUI").GetComponent<UpgradeUI>();
            upgrade.upgradeUI = Path(upgrade.gameObject, "upgradeUI");
            upgrade.leftDefenseV = Child<UILabel>(upgrade, "upgradeUI/leftDefenseV");
            upgrade.rightDefenseV = Child<UILabel>(upgrade, "upgradeUI/rightDefenseV");
            upgrade.defenseSlider = Child<UISlider>(upgrade, "upgradeUI/defenseSlider");
            upgrade.needCoins = Child<UILabel>(upgrade, "upgradeUI/needCoins");
            upgrade.nd = Child<UILabel>(upgrade, "upgradeUI/nd");
            upgrade.tjUpgradeTo = Child<UILabel>(upgrade, "upgradeUI/tjUpgradeTo");
            Child<UpgradeBtnClick>(upgrade, "upgradeUI/UpgradeBtn");
            UpgradeTjUI upgradeTj = Root("UpgradeTjUI").GetComponent<UpgradeTjUI>();
            upgradeTj.upgradeTjUI = Path(upgradeTj.gameObject, "upgradeTjUI");
            upgradeTj.upgradeObj = Path(upgradeTj.upgradeTjUI, "upgradeObj");
            upgradeTj.leftDefenseV = Child<UILabel>(upgradeTj, "upgradeTjUI/upgradeObj/leftDefenseV");
            upgradeTj.rightDefenseV = Child<UILabel>(upgradeTj, "upgradeTjUI/upgradeObj/rightDefenseV");
            upgradeTj.defenseSlider = Child<UISlider>(upgradeTj, "upgradeTjUI/upgradeObj/defenseSlider");
            upgradeTj.needCoins = Child<UILabel>(upgradeTj, "upgradeTjUI/upgradeObj/needCoins");
            upgradeTj.nd = Child<UILabel>(upgradeTj, "upgradeTjUI/upgradeObj/nd");
            upgradeTj.tjUpgradeTo = Child<UILabel>(upgradeTj, "upgradeTjUI/upgradeObj/tjUpgradeTo");
            Child<UpgradeBtnClick>(upgradeTj, "upgradeTjUI/upgradeObj/UpgradeBtn");
            upgradeTj.tjObj = Path(upgradeTj.upgradeTjUI, "tjObj");
            upgradeTj.gunName = Child<UILabel>(upgradeTj, "upgradeTjUI/tjObj/gunName");
            upgradeTj.gunSprite = Child<UISprite>(upgradeTj, "upgradeTjUI/tjObj/gunSprite");
            upgradeTj.price = Child<UILabel>(upgradeTj, "upgradeTjUI/tjObj/price");
            LevelUI level = Root("LevelUI").GetComponent<LevelUI>();
            level.levelUI = Path(level.gameObject, "levelUI");
            level.mapSprite = Path(level.levelUI, "mapSprite").transform;
            for (int i = 1; i <= 7; i++)
            {
                Child<UILabel>(level.mapSprite, "Level" + i + "/LevelNum");
                Child<UISprite>(level.mapSprite, "Level" + i + "/LevelSprite");
                foreach (string star in new string[] { "StarLeft", "StarMid", "StarRight" })
                    Path(level.mapSprite.gameObject, "Level" + i + "/StarTrough/" + star);
            }
            LevelInfoUI info = Root("LevelInfoUI").GetComponent<LevelInfoUI>();
            info.levelSelectedUI = Path(info.gameObject, "levelSelectedUI");
            info.task1 = Child<UILabel>(info, "levelSelectedUI/task1");
            info.task2 = Child<UILabel>(info, "levelSelectedUI/task2");
            info.task3 = Child<UILabel>(info, "levelSelectedUI/task3");
            info.title = Child<UILabel>(info, "levelSelectedUI/title");
            Root("ModeUI").GetComponent<ModeUI>().selecteds = new GameObject[8];
            Root("Recommended").GetComponent<Recommended>().store = Root("Store").GetComponent<Store>();
        }
    }
}
