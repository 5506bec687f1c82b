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
            for (int i = 1; i <= 5; i++)
                EngineHost.RegisterScene("map" + i, Map);
            EngineHost.RegisterScene("Fps1", Fps1);
            EngineHost.RegisterScene("Samples", Samples);
            // The store's Start runs first: the menu's return branch opens the store that it closes.
            EngineHost.StartFirst.Add(typeof(Store));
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
            Add<GiftUI>("GiftUI");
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
            Add<ProgressUI>("ProgressUI");
            AeswScreens();
            StoreTabs();
            UpgradeAndBegin();
            CoinShop();
            DailySign();
            GiftPacks();
            Redeem();
            SettingsAndLanguage();
            MapScenes();
            ModeMapLevels();
            SceneComponents();
            AdsAndPlatform();
            LoadGameOnce();
        }

        // The second front end.
        static void Fps1()
        {
            GameObject games = Root("Games");
            games.tag = "Games";
            games.AddComponent<GameR>();
            games.AddComponent<GameSoundResR>();
            Add<ExitFps1>("ExitFps1");
            ExitRateSupport();
            SecondFrontEnd();
        }

        // The sample scripts' scene (not in the build): a drag item and the surface it drops on (the copy comes
        // from the inactive "SamplePrefabs" holder), two link labels, a level button, a colour popup tinting
        // a sprite, a duration bar over two tweens, the toolbox samples with their lights and finger-down and
        // finger-up buttons, a panning object, and an effects demo camera orbiting a centre and a projectile.
        static void Samples()
        {
            GameObject prefabs = Root("SamplePrefabs");
            prefabs.SetActive(false);
            Add<BoxCollider>("Surface").gameObject.AddComponent<ExampleDragDropSurface>();
            Root("Surface").transform.position = new Vector3(100f, 50f, 0f);
            Root("Surface").transform.localScale = new Vector3(2f, 2f, 2f);
            Add<ExampleDragDropItem>("Item").prefab = Path(prefabs, "Cube");
            Add<OpenURLOnClick>("Link").gameObject.AddComponent<UILabel>().text = "Visit [url=http://www.tasharen.com/forum/]the NGUI forum[/url] today";
            Add<OpenURLOnClick>("PlainText").gameObject.AddComponent<UILabel>().text = "No link here, see [url=http://www.tasharen.com/]tasharen[/url]";
            Add<LoadLevelOnClick>("Back").levelName = "UI2";
            SetColorOnSelection tint = Add<UISprite>("Tinted").gameObject.AddComponent<SetColorOnSelection>();
            UIPopupList colors = Add<UIPopupList>("Colors");
            colors.items.AddRange(new string[] { "White", "Red", "Green", "Blue", "Yellow", "Cyan", "Magenta" });
            colors.onChange.Add(new EventDelegate(tint, "SetSpriteBySelection"));
            Tutorial5 tutorial = Add<Tutorial5>("Tutorial5");
            Child<TweenScale>(tutorial, "Scale");
            Child<TweenPosition>(tutorial, "Position");
            Add<UISlider>("DurationBar").onChange.Add(new EventDelegate(tutorial, "SetDurationToCurrentProgress"));
            ToolboxFingerEventsSample events = Add<SampleUI>("FingerEvents").gameObject.AddComponent<ToolboxFingerEventsSample>();
            events.light1 = Child<Light>(events, "Light1");
            events.light2 = Child<Light>(events, "Light2");
            TBFingerDown down = Add<TBFingerDown>("FingerDownButton");
            down.messageTarget = events.gameObject;
            down.message = "ToggleLight1";
            TBFingerUp up = Add<TBFingerUp>("FingerUpButton");
            up.messageTarget = events.gameObject;
            up.message = "ToggleLight2";
            Add<SampleUI>("OneFinger").gameObject.AddComponent<ToolboxOneFingerGestureSample>();
            Add<SampleUI>("Drag").gameObject.AddComponent<ToolboxDragSample>();
            Add<PanWithMouse>("Pan");
            Root("Center").transform.position = new Vector3(0f, 0f, 10f);
            Add<CFX_Demo_RotateCamera>("DemoCamera").rotationCenter = Root("Center").transform;
            Add<CFX_Demo_Translate>("Projectile");
        }

        // The second front end: the menu, the store with its weapon, shop, set, map and rank tabs (the map
        // tab holds the modes, the five map cells with their lock, the level page and the count and AI
        // panel), the briefing and the two loading bars; the sliders call the handlers the scene wires.
        static void SecondFrontEnd()
        {
            ShowMessage message = Add<ShowMessage>("ShowMessage");
            message.msgPanel = Path(message.gameObject, "msgPanel");
            message.ta = new TweenAlpha[] { Child<TweenAlpha>(message, "msgPanel") };
            MenuFps1 menu = Add<MenuFps1>("MenuFps1");
            menu.menuFps1 = Path(menu.gameObject, "menuFps1");
            string[] menuBtns = { "PlayBtn", "ShopBtn", "SettingBtn", "RateBtn", "ExitBtn" };
            string[] menuTexts = { "Play", "Shop", "Settings", "Rate", "Exit" };
            for (int i = 0; i < menuBtns.Length; i++)
                Child<UILabel>(menu, "menuFps1/" + menuBtns[i] + "/Label").text = menuTexts[i];
            StoreFps1 store = Add<StoreFps1>("StoreFps1");
            store.storeFps1 = Path(store.gameObject, "storeFps1");
            store.coins = Child<UILabel>(store, "storeFps1/coins");
            store.selectedTab = new Transform[5];
            store.wpFps1 = Path(store.storeFps1, "wpFps1");
            store.wpName = Child<UILabel>(store, "storeFps1/wpFps1/wpName");
            store.weapon = Child<UISprite>(store, "storeFps1/wpFps1/weapon");
            store.power = Child<UILabel>(store, "storeFps1/wpFps1/power");
            store.frate = Child<UILabel>(store, "storeFps1/wpFps1/frate");
            store.clips = Child<UILabel>(store, "storeFps1/wpFps1/clips");
            store.buyBtn = Path(store.wpFps1, "BuyBtn");
            store.price = Child<UILabel>(store, "storeFps1/wpFps1/price");
            store.buyClipBtn = Path(store.wpFps1, "BuyClipBtn");
            store.clipPrice = Child<UILabel>(store, "storeFps1/wpFps1/BuyClipBtn/clipPrice");
            store.equipBtn = Path(store.wpFps1, "EquipBtn");
            Child<UILabel>(store, "storeFps1/wpFps1/EquipBtn/Label").text = "Equip";
            store.equip = Path(store.wpFps1, "equip");
            Child<UILabel>(store, "storeFps1/wpFps1/equip/Label").text = "Equipped";
            store.wpList = new Transform[8];
            for (int i = 0; i < store.wpList.Length; i++)
            {
                string row = "storeFps1/wpFps1/WeaponW" + (i + 1);
                store.wpList[i] = Path(store.gameObject, row).transform;
                Child<UILabel>(store, row + "/Name");
                Child<UILabel>(store, row + "/Price/Price");
                Child<UISprite>(store, row + "/Sprite");
                Path(store.gameObject, row + "/lock");
            }
            store.shopFps1 = Path(store.storeFps1, "shopFps1");
            store.setFps1 = Path(store.storeFps1, "setFps1");
            store.sensitivity = Child<UISlider>(store, "storeFps1/setFps1/sensitivity");
            store.sensitivity.onChange.Add(new EventDelegate(store, "SensitivityChange"));
            store.sensitivityValue = Child<UILabel>(store, "storeFps1/setFps1/sensitivityValue");
            store.smoothSpeedSlider = Child<UISlider>(store, "storeFps1/setFps1/smoothSpeedSlider");
            store.smoothSpeedSlider.onChange.Add(new EventDelegate(store, "SmoothSpeedChange"));
            store.smoothSpeedLabel = Child<UILabel>(store, "storeFps1/setFps1/smoothSpeedLabel");
            store.defense = Child<UILabel>(store, "storeFps1/setFps1/defense");
            store.input = Child<UILabel>(store, "storeFps1/setFps1/input");
            store.mapFps1 = Path(store.storeFps1, "mapFps1");
            store.modeDesc = Child<UILabel>(store, "storeFps1/mapFps1/modeDesc");
            string[] modeBtns = { "01CompetitiveBtn", "02BreakBombBtn", "03RescueHostageBtn" };
            string[] modeNames = { "Competitive", "Break bomb", "Hostage rescue" };
            store.selectModes = new Transform[modeBtns.Length];
            for (int i = 0; i < modeBtns.Length; i++)
            {
                UILabel selected = Child<UILabel>(store, "storeFps1/mapFps1/" + modeBtns[i] + "/selected");
                selected.text = modeNames[i];
                selected.gameObject.SetActive(false);
                store.selectModes[i] = selected.transform;
            }
            store.maps = new Transform[5];
            for (int i = 0; i < store.maps.Length; i++)
            {
                string cell = "storeFps1/mapFps1/mission0" + (i + 1);
                UILabel selected = Child<UILabel>(store, cell + "/selected");
                selected.text = "Map " + (i + 1);
                store.maps[i] = selected.transform;
                Child<UILabel>(store, cell + "/lock COIN/Result");
            }
            store.level = Path(store.mapFps1, "level").transform;
            for (int i = 1; i <= 9; i++)
            {
                Child<UILabel>(store.level, "Level" + i + "/Num1");
                Child<UISprite>(store.level, "Level" + i + "/Background");
                for (int j = 1; j <= 3; j++)
                    Path(store.level.gameObject, "Level" + i + "/Stars" + j);
            }
            store.lr = Path(store.mapFps1, "lr").transform;
            store.gangsterAndAiSet = Path(store.mapFps1, "gangsterAndAiSet").transform;
            store.eCount = Child<UILabel>(store, "storeFps1/mapFps1/gangsterAndAiSet/eCount");
            store.eAiSlider = Child<UISlider>(store, "storeFps1/mapFps1/gangsterAndAiSet/eAiSlider");
            store.eAiSlider.onChange.Add(new EventDelegate(store, "AiSliderChange"));
            store.slider = Child<UISlider>(store, "storeFps1/slider");
            Child<UILabel>(store, "storeFps1/slider/Label").text = "Loading...";
            store.slider.gameObject.SetActive(false);
            store.rankFps1 = Path(store.storeFps1, "rankFps1");
            store.levelModes = new UILabel[4];
            store.customModes = new UILabel[4];
            store.hostageModes = new UILabel[4];
            for (int i = 0; i < 4; i++)
            {
                store.levelModes[i] = Child<UILabel>(store, "storeFps1/rankFps1/Map" + (i + 1) + "/levelMode");
                store.customModes[i] = Child<UILabel>(store, "storeFps1/rankFps1/Map" + (i + 1) + "/customMode");
                store.hostageModes[i] = Child<UILabel>(store, "storeFps1/rankFps1/Map" + (i + 1) + "/hostageMode");
            }
            LevelInfoFps1 info = Add<LevelInfoFps1>("LevelInfoFps1");
            info.levelInfo = Path(info.gameObject, "levelInfo");
            info.task = Child<UILabel>(info, "levelInfo/task");
            info.task2 = Child<UILabel>(info, "levelInfo/task2");
            info.slider = Child<UISlider>(info, "levelInfo/slider");
            Child<UILabel>(info, "levelInfo/slider/Label").text = "Loading...";
        }

        // The weapon, equipment and bundle shop panels start hidden; the weapon rows and the prop rows
        // are clones of a template, and the seven equipment slots are the category buttons.
        static void AeswScreens()
        {
            ModeUI mode = Root("ModeUI").GetComponent<ModeUI>();
            mode.selecteds = new GameObject[(int)GameMode.MixedMode + 1];
            WeaponUI weapon = Root("WeaponUI").GetComponent<WeaponUI>();
            weapon.weaponObj = Path(weapon.gameObject, "weaponObj");
            weapon.weaponObj.SetActive(false);
            weapon.wpParent = Path(weapon.weaponObj, "wpParent").transform;
            weapon.weapon = Child<UISprite>(weapon, "weaponObj/wpParent/weapon").transform;
            Child<UISprite>(weapon, "weaponObj/wpParent/weapon/GunSprite");
            weapon.damage = Child<UILabel>(weapon, "weaponObj/damage");
            weapon.wpName = Child<UILabel>(weapon, "weaponObj/wpName");
            weapon.fRate = Child<UILabel>(weapon, "weaponObj/fRate");
            weapon.reload = Child<UILabel>(weapon, "weaponObj/reload");
            weapon.clipCapacity = Child<UILabel>(weapon, "weaponObj/clipCapacity");
            weapon.clipSize = Child<UILabel>(weapon, "weaponObj/clipSize");
            weapon.unlockYuan = Child<UILabel>(weapon, "weaponObj/unlock/unlockYuan");
            weapon.unlockPrice = Child<UILabel>(weapon, "weaponObj/unlock/gold/unlockPrice");
            weapon.upgradeTo = Child<UILabel>(weapon, "weaponObj/upgrade/upgradeTo");
            weapon.upgradePrice = Child<UILabel>(weapon, "weaponObj/upgrade/upgradePrice");
            weapon.maxedLv = Child<UILabel>(weapon, "weaponObj/upgrade/maxedLv");
            weapon.equipBtn = Path(weapon.weaponObj, "Equip");
            Child<UILabel>(weapon, "weaponObj/Equip/Label").text = "Equip";
            weapon.equip = Path(weapon.weaponObj, "equip");
            Child<UILabel>(weapon, "weaponObj/equip/Label").text = "Equipped";
            weapon.lvs = new GameObject[5];
            weapon.wpTypeSprites = new UISprite[(int)QWPType.SUBGUN + 1];
            EquipUI equip = Root("EquipUI").GetComponent<EquipUI>();
            equip.equipObj = Path(equip.gameObject, "equipObj");
            equip.equipObj.SetActive(false);
            equip.propItemTran = Path(equip.equipObj, "items/propItem").transform;
            Child<UISprite>(equip, "equipObj/items/propItem/Mine");
            foreach (string label in new string[] { "Num", "Title", "desc", "price", "buycount", "equip" })
                Child<UILabel>(equip, "equipObj/items/propItem/" + label);
            string[] slots = { "0Glove", "1Bulletproof", "2Item1", "3Item2", "4Item3", "5MainWeapon", "6SubWeapon" };
            string[] empty = { "Gloves", "Armor", "Medkit", "Grenade", "Decoy" };
            equip.equipProps = new Transform[slots.Length];
            for (int i = 0; i < slots.Length; i++)
            {
                equip.equipProps[i] = Path(equip.equipObj, slots[i]).transform;
                Child<UISprite>(equip, "equipObj/" + slots[i] + "/prop");
                if (i < empty.Length)
                    Child<UILabel>(equip, "equipObj/" + slots[i] + "/Label").text = empty[i];
            }
            ShopUI shop = Root("ShopUI").GetComponent<ShopUI>();
            shop.shopObj = Path(shop.gameObject, "shopObj");
            shop.shopObj.SetActive(false);
        }

        // The weapon, defense, set and attribute panels hold their labels; the medkit count starts
        // at 1; the equipped mark has its text key; GameR holds the upgrade costs and the armor value.
        static void StoreTabs()
        {
            Store store = Root("Store").GetComponent<Store>();
            store.weapon = Path(store.gameObject, "weapon");
            store.force = Child<UILabel>(store, "weapon/force");
            store.frate = Child<UILabel>(store, "weapon/frate");
            store.reload = Child<UILabel>(store, "weapon/reload");
            store.clips = Child<UILabel>(store, "weapon/clips");
            store.capacity = Child<UILabel>(store, "weapon/capacity");
            store.wpName = Child<UILabel>(store, "weapon/wpName");
            store.clipPrice = Child<UILabel>(store, "weapon/clipPrice");
            store.equip = Path(store.weapon, "equip");
            GameObject equipped = Path(store.equip, "Equipped");
            equipped.tag = "SetLanguage";
            equipped.AddComponent<UILabel>();
            equipped.AddComponent<MultipleLanguages>();
            store.defense = Path(store.gameObject, "defense");
            store.medicalCount = Child<UILabel>(store, "defense/medicalCount");
            store.medicalCount.text = "1";
            store.medicalPrice = Child<UILabel>(store, "defense/medicalPrice");
            store.defensePoint = Child<UILabel>(store, "defense/defensePoint");
            store.armorValue = Child<UILabel>(store, "defense/armorValue");
            store.updateToNeed = Child<UILabel>(store, "defense/updateToNeed");
            store.set = Path(store.gameObject, "set");
            store.sensitivityV = Child<UILabel>(store, "set/sensitivityV");
            store.smoothSpeedLabel = Child<UILabel>(store, "set/smoothSpeedLabel");
            AttributeUI attribute = Root("AttributeUI").GetComponent<AttributeUI>();
            attribute.attributeObj = Path(attribute.gameObject, "attributeObj");
            attribute.cmode = Child<UILabel>(attribute, "attributeObj/cmode");
            attribute.zmode = Child<UILabel>(attribute, "attributeObj/zmode");
            attribute.emode = Child<UILabel>(attribute, "attributeObj/emode");
            attribute.level = Child<UILabel>(attribute, "attributeObj/level");
            GameR game = Root("Games").GetComponent<GameR>();
            game.startcoinnum = 1000;
            game.addcoinnum = 500;
            game.armorvalue = 10;
        }

        // The panels with their widgets and hold buttons inside the objects the scripts show and hide (the
        // offer's name is a child of tjObj, which UpgradeTjUI shows through it); the zombie levels' template;
        // the sniper store's link.
        static void UpgradeAndBegin()
        {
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
            Root("Recommended").GetComponent<Recommended>().store = Root("Store").GetComponent<Store>();
        }

        // The coin packs inside the coin shop's panel: a pack's name ends in its number (it buys
        // product number-1) and it holds the coins it gives. The loading overlay has its text.
        static void CoinShop()
        {
            LoadData loadData = Root("LoadData").GetComponent<LoadData>();
            loadData.loadDataObj = Path(loadData.gameObject, "loadDataObj");
            Child<UILabel>(loadData, "loadDataObj/Label").text = "Loading...";
            ShopCoinsUI shopCoins = Root("ShopCoinsUI").GetComponent<ShopCoinsUI>();
            shopCoins.shopCoinsUI = Path(shopCoins.gameObject, "shopCoinsUI");
            int[] coins = { 5000, 12000, 30000 };
            for (int i = 0; i < coins.Length; i++)
                Child<BuyCoinsBtnClick>(shopCoins, "shopCoinsUI/BuyCoins" + (i + 1)).buyCoinNum = coins[i];
        }

        // The sign-in dialog starts hidden and closes through its tween; its seven day buttons hold the
        // marks it switches; the countdown and the marks of the store's sign button sit on that button.
        static void DailySign()
        {
            Store store = Root("Store").GetComponent<Store>();
            Sign sign = store.sign.GetComponent<Sign>();
            store.sign.AddComponent<TweenScale>();
            store.sign.SetActive(false);
            sign.DayBtns = new System.Collections.Generic.List<GameObject>();
            for (int i = 1; i <= 7; i++)
            {
                GameObject day = Path(store.sign, "Day" + i);
                foreach (string mark in new string[] { "lableday", "signed", "canSign", "notSign" })
                    Path(day, mark);
                sign.DayBtns.Add(day);
            }
            store.RemainTime = Child<UILabel>(store, "signBtn/RemainTime");
            store.CanSign = Path(store.signBtn, "CanSign");
            store.NextAward = Child<UILabel>(store, "signBtn/NextAward");
        }

        // The three bundles inside the offer panel (each restarts its scale-in when reopened), the store's pack
        // buttons in the store panel, the gift popup outside the mode panel with the top bar's gift button as its
        // entry point, and the carousel bags 4, 5 and 9 on the store's map page.
        static void GiftPacks()
        {
            BuyBigGiftPacks packs = Root("BuyBigGiftPacks").GetComponent<BuyBigGiftPacks>();
            packs.BuyBigGiftPacksObj = Path(packs.gameObject, "BuyBigGiftPacksObj");
            packs.GiftPacks01 = Path(packs.BuyBigGiftPacksObj, "GiftPacks01");
            packs.GiftPacks02 = Path(packs.BuyBigGiftPacksObj, "GiftPacks02");
            packs.GiftPacks03 = Path(packs.BuyBigGiftPacksObj, "GiftPacks03");
            for (int i = 1; i <= 3; i++)
            {
                Child<UILabel>(packs, "BuyBigGiftPacksObj/GiftPacks0" + i + "/Label").text = "Gift pack " + i;
                Child<BuyBigGiftPacksTween>(packs, "BuyBigGiftPacksObj/GiftPacks0" + i);
                Child<TweenScale>(packs, "BuyBigGiftPacksObj/GiftPacks0" + i + "/bg").from = Vector3.zero;
            }
            Store store = Root("Store").GetComponent<Store>();
            store.storeObj = Path(store.gameObject, "storeObj");
            store.BigGiftPacksBtn4Obj = Path(store.storeObj, "BigGiftPacksBtn4");
            Child<UILabel>(store, "storeObj/BigGiftPacksBtn4/Label").text = "Gift pack 1";
            store.BigGiftPacksBtn5Obj = Path(store.storeObj, "BigGiftPacksBtn5");
            Child<UILabel>(store, "storeObj/BigGiftPacksBtn5/Label").text = "Gift pack 2";
            GiftUI gift = Root("GiftUI").GetComponent<GiftUI>();
            gift.giftUI = Root("giftUI");
            gift.liBaoObj = new GameObject[] { Path(Root("CommonUI"), "LiBao") };
            GiftBagInMap map = Path(store.map, "GiftBagInMap").AddComponent<GiftBagInMap>();
            foreach (int id in new int[] { 4, 5, 9 })
                Child<ShowGiftBag>(map, "Bag" + id).id = id;
        }

        // The label of the code input sits inside the redeem dialog.
        static void Redeem()
        {
            Exchange exchange = Root("Exchange").GetComponent<Exchange>();
            exchange.exchangeObj = Path(exchange.gameObject, "exchangeObj");
            exchange.input = Child<UILabel>(exchange, "exchangeObj/input");
        }

        // The second front end's exit and rate dialogs start hidden (their scripts show them); the rate
        // dialog has its text.
        static void ExitRateSupport()
        {
            ExitFps1 exit = Root("ExitFps1").GetComponent<ExitFps1>();
            exit.exitFps1 = Path(exit.gameObject, "exitFps1");
            exit.exitFps1.SetActive(false);
            RateDialog();
        }

        static void RateDialog()
        {
            PlayRateFps1 rate = Add<PlayRateFps1>("PlayRateFps1");
            rate.playRateFps1 = Path(rate.gameObject, "playRateFps1");
            rate.playRateFps1.SetActive(false);
            Child<UILabel>(rate, "playRateFps1/Label").text = "Rate this game";
        }

        // The result screen's labels and buttons are inside qOver, the free-coins button has its collider
        // and cover, the end shade has its win and fail marks, and the rate dialog is over the match.
        static void MatchResults()
        {
            OverUI over = Root("OverUI").GetComponent<OverUI>();
            over.result = Child<UILabel>(over, "qOver/result");
            over.kills = Child<UILabel>(over, "qOver/kills");
            over.headShots = Child<UILabel>(over, "qOver/headShots");
            over.time = Child<UILabel>(over, "qOver/time");
            over.reward = Child<UILabel>(over, "qOver/reward");
            over.levelObj = Path(over.qOver, "levelObj");
            over.level = Child<UILabel>(over, "qOver/levelObj/level");
            over.nextLevelBtn = Path(over.qOver, "NextLevelBtn");
            over.GetFreeCoinsObj = Path(over.qOver, "GetFreeCoins");
            over.GetFreeCoinsObj.AddComponent<BoxCollider>();
            Path(over.GetFreeCoinsObj, "hide");
            QDT qdt = Root("QDT").GetComponent<QDT>();
            qdt.shadyend = Path(qdt.gameObject, "shadyend");
            Path(qdt.shadyend, "win");
            Path(qdt.shadyend, "fail");
            RateDialog();
        }

        // The settings popup holds its sound icons (each with its label), its slider and its tween; the set
        // tab holds the language list; the sliders and the list call the handlers the scene wires; a few
        // titles of the set tab and the popup take their text from the language tables.
        static void SettingsAndLanguage()
        {
            SettingUI setting = Root("SettingUI").GetComponent<SettingUI>();
            setting.settingUI = Path(setting.gameObject, "settingUI");
            setting.ts = setting.settingUI.AddComponent<TweenScale>();
            setting.soundOn = Path(setting.settingUI, "soundOn");
            Child<UILabel>(setting, "settingUI/soundOn/Label").text = "Sound on";
            setting.soundOff = Path(setting.settingUI, "soundOff");
            Child<UILabel>(setting, "settingUI/soundOff/Label").text = "Sound off";
            setting.sensitivity = Child<UISlider>(setting, "settingUI/sensitivity");
            Store store = Root("Store").GetComponent<Store>();
            store.Language.transform.parent = store.set.transform;
            store.Language.onChange.Add(new EventDelegate(store, "ChangeLanguage_0"));
            store.sensitivity = Child<UISlider>(store, "set/sensitivity");
            store.sensitivity.onChange.Add(new EventDelegate(store, "OnSSliderChange"));
            store.smoothSpeedSlider = Child<UISlider>(store, "set/smoothSpeedSlider");
            store.smoothSpeedSlider.onChange.Add(new EventDelegate(store, "OnSSliderChange2"));
            Component[] owners = { store, store, setting, setting };
            string[] titles = { "set/languageTitle", "set/sensitivityTitle", "settingUI/musicTitle", "settingUI/sensitivityTitle" };
            string[] keys = { "Language", "Sensitivity", "Music", "Sensitivity" };
            for (int i = 0; i < titles.Length; i++)
            {
                GameObject title = Child<UILabel>(owners[i], titles[i]).gameObject;
                title.tag = "SetLanguage";
                title.AddComponent<MultipleLanguages>().key = keys[i];
            }
        }

        // The sniper levels' panel holds the twelve level buttons (each with its number label) and the map's
        // name and description; the loading bar starts hidden, its label inside it.
        static void MapScenes()
        {
            LevelS levelS = Root("LevelS").GetComponent<LevelS>();
            levelS.levelObj = Path(levelS.gameObject, "levelObj");
            levelS.level = Path(levelS.levelObj, "level").transform;
            for (int i = 1; i <= 12; i++)
            {
                Child<UISprite>(levelS.level, "Level" + i);
                Child<UILabel>(levelS.level, "Level" + i + "/Label");
            }
            levelS.mapName = Child<UILabel>(levelS, "levelObj/mapName");
            levelS.mapName_2 = Child<UILabel>(levelS, "levelObj/mapName_2");
            levelS.mapDesc = Child<UILabel>(levelS, "levelObj/mapDesc");
            levelS.loading = Path(levelS.levelObj, "loading");
            Child<UILabel>(levelS, "levelObj/loading/Label").text = "Loading...";
            ProgressUI progress = Root("ProgressUI").GetComponent<ProgressUI>();
            progress.slider = Child<UISlider>(progress, "slider");
            Child<UILabel>(progress, "slider/Label").text = "Loading...";
            progress.slider.gameObject.SetActive(false);
        }

        // A map scene: the "Games" play object (its prefabs sit in the inactive "Prefabs" holder, a map holds
        // nothing), the mode managers, the player positions of each map, the player (the look that PlayerRManager
        // walks along, the main camera with the weapon slots, slot i+1 holding weapon i, the held one the current
        // gun once the match has started, a zoom that a tap toggles, and the use key E that works what the look's
        // ray finds on the default layer), the arms, the HUD roots with what they look up and the new-player gift.
        static void Map()
        {
            GameObject prefabs = Root("Prefabs");
            prefabs.SetActive(false);
            GameObject games = Root("Games");
            games.tag = "Games";
            GameResR res = games.AddComponent<GameResR>();
            res.weapons = new GameObject[WeaponManagerR.wpAll.Length];
            for (int i = 0; i < res.weapons.Length; i++)
                res.weapons[i] = Path(prefabs, "weapon" + i);
            res.maps = new GameObject[5];
            for (int i = 0; i < res.maps.Length; i++)
            {
                res.maps[i] = Path(prefabs, "map" + (i + 1));
                res.maps[i].tag = "MAP";
            }
            foreach (string effect in new string[] { "hitWallEffect", "bloodOutEffectGreen", "bloodOutEffectRed", "zombieDieExplosion" })
                Path(prefabs, effect).tag = "EF";
            res.hitWallEffect = Path(prefabs, "hitWallEffect");
            res.bloodOutEffectGreen = Path(prefabs, "bloodOutEffectGreen");
            res.bloodOutEffectRed = Path(prefabs, "bloodOutEffectRed");
            res.zombieDieExplosion = Path(prefabs, "zombieDieExplosion");
            res.decoy = Path(prefabs, "decoy");
            games.AddComponent<GameSoundResPlayR>();
            MoveR move = games.AddComponent<MoveR>();
            games.AddComponent<EffectsManagerR>();
            ArmR arm = games.AddComponent<ArmR>();
            games.AddComponent<GamePlayR>();
            games.AddComponent<GameSoundManagerPlay>();
            move.leftJoystick = Add<Joystick>("LeftJoystick");
            Add<GangsterManagerS>("GangsterManagerS");
            Add<GangsterQModeManager>("GangsterQModeManager");
            Add<ZombieQModeManager>("ZombieQModeManager");
            Add<EliteQModeManager>("EliteQModeManager");
            Add<HostageRescueModeManager>("HostageRescueModeManager");
            Add<BreakBombModeManager>("BreakBombModeManager");
            GameObject positions = Root("PlayerPosition");
            positions.tag = "PlayerPosition";
            for (int m = 1; m <= 5; m++)
                for (int n = 0; n < 5; n++)
                {
                    Transform pos = Path(positions, "Map" + m + "/PlayerPos" + n).transform;
                    pos.position = new Vector3(m * 100 + n * 10, 1, n * 5);
                    pos.rotation = Quaternion.Euler(0, n * 45, 0);
                }
            GameObject arms = Root("Arms");
            arms.tag = "Arms";
            arm.arms = new GUITexture[4];
            for (int i = 0; i < arm.arms.Length; i++)
                arm.arms[i] = Path(arms, "arm" + i).AddComponent<GUITexture>();
            GameObject player = Root("Player");
            player.tag = "Player";
            GameObject look = Path(player, "FPSCamera");
            look.tag = "FPSCamera";
            GameObject main = Path(look, "MainCamera");
            main.tag = "MainCamera";
            main.AddComponent<Camera>();
            CameraKick kick = main.AddComponent<CameraKick>();
            kick.playerObj = player;
            kick.weaponObj = Path(main, "Weapons");
            PlayerWeapons weapons = kick.weaponObj.AddComponent<PlayerWeapons>();
            weapons.weaponOrder = new GameObject[res.weapons.Length + 1];
            for (int i = 0; i < weapons.weaponOrder.Length; i++)
            {
                weapons.weaponOrder[i] = Path(kick.weaponObj, "Slot" + i);
                weapons.weaponOrder[i].AddComponent<WeaponBehavior>().weaponMesh = Path(weapons.weaponOrder[i], "mesh");
            }
            weapons.firstWeapon = () => PlayerRManager.player.curSelectedGun + 1;
            look.AddComponent<SmoothMouseLook>();
            player.AddComponent<CharacterController>();
            player.AddComponent<AudioSource>();
            player.AddComponent<FPSRigidBodyWalker>();
            player.AddComponent<Ironsights>().zoomMode = Ironsights.zoomType.toggle;
            FPSPlayer fps = player.AddComponent<FPSPlayer>();
            fps.weaponObj = kick.weaponObj;
            fps.levelLoadFadeObj = Path(prefabs, "LevelLoadFade");
            fps.levelLoadFadeObj.AddComponent<LevelLoadFade>();
            fps.healthGuiObj = Path(prefabs, "HealthGui");
            fps.healthGuiObj.AddComponent<GUIText>();
            fps.healthGuiObj.AddComponent<HealthText>();
            fps.helpGuiObj = Path(prefabs, "HelpGui");
            fps.CrosshairGuiObj = Path(prefabs, "Crosshair");
            fps.CrosshairGuiObj.AddComponent<GUITexture>();
            fps.children = new GameObject[] { main };
            fps.use = KeyCode.E;
            fps.rayMask.value = 1;
            PlayerRManager manager = Root("PlayerObj").AddComponent<PlayerRManager>();
            manager.gunObject = kick.weaponObj;
            manager.playerController = look;
            manager.shootPos = Path(kick.weaponObj, "shootPos").transform;
            manager.bomb = Path(prefabs, "bomb");
            GameObject play = Root("PlayUI");
            Child<UILabel>(Path(play, "bloodSlider").AddComponent<UISlider>(), "Label");
            PlayUI playUI = play.AddComponent<PlayUI>();
            playUI.Arms = arms;
            playUI.curLevel = Child<UILabel>(playUI, "playUI/curLevelObj/curLevel");
            playUI.taskname = Child<UILabel>(playUI, "playUI/tasknameObj/taskname");
            playUI.leftTime = Child<UILabel>(playUI, "playUI/leftTimeObj/leftTime");
            playUI.playUI = Path(play, "playUI");
            playUI.gunClip = Child<UILabel>(playUI, "playUI/gunClip");
            playUI.killCount = Child<UILabel>(playUI, "playUI/killCount");
            playUI.coinsCount = Child<UILabel>(playUI, "playUI/coinsCount");
            playUI.task = Child<UILabel>(playUI, "playUI/task");
            playUI.eggCool = Child<UISprite>(playUI, "playUI/egg/eggCool");
            playUI.bombTipsObj = Path(play, "bombTips");
            playUI.bombTipsObj.AddComponent<TweenAlpha>();
            PauseUI pause = Add<PauseUI>("PauseUI");
            pause.qPause = Path(pause.gameObject, "qPause");
            pause.sensitivityValue = Child<UILabel>(pause, "qPause/sensitivityValue");
            pause.smoothSpeedLabel = Child<UILabel>(pause, "qPause/smoothSpeedLabel");
            pause.ts = Child<TweenScale>(pause, "qPause");
            pause.slider = Child<UISlider>(pause, "slider");
            OverUI over = Add<OverUI>("OverUI");
            over.qOver = Path(over.gameObject, "qOver");
            over.stars = new GameObject[3];
            over.starsParent = new GameObject[3];
            Add<QDT>("QDT");
            Add<NewPGiftUI>("NewPGiftUI");
            TJWpUI tj = Add<TJWpUI>("TJWpUI");
            tj.tJWpUI = Path(tj.gameObject, "tJWpUI");
            tj.gunName = Child<UILabel>(tj, "tJWpUI/gunName");
            tj.gunSprite = Child<UISprite>(tj, "tJWpUI/gunSprite");
            tj.price = Child<UILabel>(tj, "tJWpUI/price");
            // The panels that only the match opens start hidden, as the scene holds them (the placeholders take these children).
            foreach (string panel in new string[] { "PlayUI/ReviveObj", "PlayUI/vedioReviveBtnObj", "PlayUI/priceReviveBtnObj", "PlayUI/bloodReviveObj",
                "PlayUI/timeReviveObj", "PlayUI/timeVedioReviveBtnObj", "PlayUI/timePriceReviveBtnObj", "PlayUI/AddBulletClipObj", "PlayUI/bombTips",
                "OverUI/rankObj", "OverUI/giftPacksObj", "QDT/shadyend", "QDT/addcoins" })
                Path(Root(panel.Split('/')[0]), panel.Split('/')[1]).SetActive(false);
            MatchActions();
            MatchResults();
            MatchSounds();
            MapComponents();
            BombAndHostage();
            AdsInMatch();
            EnemiesCompetitive();
            ZombiesSniper();
        }

        // Sniper and zombie modes: the sniper gangster and the zombie prefabs (agent, clips, a head
        // collider at sight height over a body one, on the shooting layer), the gangsters' places
        // per map (map 4's first one 10 ahead at the right of its first position, where a look 50
        // degrees right finds it), and per map an inactive crystal that watches its health, 15
        // ahead of the first position, with the zombies' spawn points 15 beyond it; the decoy (heavy, so
        // the throw rolls it slowly).
        static void ZombiesSniper()
        {
            GameObject prefabs = Root("Prefabs");
            GangsterManagerS sniper = Root("GangsterManagerS").GetComponent<GangsterManagerS>();
            sniper.gangster = Enemy(prefabs, "gangster", "idle", "walk", "shoot", "death");
            sniper.gangster.AddComponent<GangsterSniperQ>();
            sniper.gangster.AddComponent<JujiSoundController>();
            ZombieQModeManager zombie = Root("ZombieQModeManager").GetComponent<ZombieQModeManager>();
            zombie.zombies = new GameObject[] { Zombie(prefabs, "zombie") };
            zombie.mediumBosses = new GameObject[] { Zombie(prefabs, "mediumBoss") };
            zombie.bosses = new GameObject[] { Zombie(prefabs, "boss") };
            sniper.gangsterPoses = new Transform[5];
            zombie.crystals = new GameObject[5];
            zombie.zombiePoses = new Transform[5];
            GameObject places = Root("EnemyPlaces");
            for (int m = 1; m <= 5; m++)
            {
                sniper.gangsterPoses[m - 1] = Path(places, "Map" + m + "/GangsterPos").transform;
                for (int n = 0; n < 5; n++)
                {
                    double yaw = (n * 45 + 50) * System.Math.PI / 180;
                    Path(places, "Map" + m + "/GangsterPos/Pos" + n).transform.position = new Vector3(m * 100 + n * 10 + 10 * (float)System.Math.Sin(yaw), 1, n * 5 + 10 * (float)System.Math.Cos(yaw));
                }
                zombie.crystals[m - 1] = Path(places, "Map" + m + "/Crystal");
                zombie.crystals[m - 1].transform.position = new Vector3(m * 100, 1, 15);
                zombie.crystals[m - 1].AddComponent<TargetCamera>();
                zombie.crystals[m - 1].SetActive(false);
                zombie.zombiePoses[m - 1] = Path(places, "Map" + m + "/ZombiePos").transform;
                for (int n = 0; n < 5; n++)
                    Path(places, "Map" + m + "/ZombiePos/Pos" + n).transform.position = new Vector3(m * 100 + (n + 1) / 2 * (n % 2 == 0 ? 3 : -3), 1, 30);
            }
            GameObject decoy = Root("Games").GetComponent<GameResR>().decoy;
            decoy.tag = "Egg";
            decoy.AddComponent<Rigidbody>().mass = 250;
            decoy.AddComponent<Egg>();
        }

        // An enemy prefab: its agent, its clips (one second each), the head and body colliders.
        static GameObject Enemy(GameObject prefabs, string name, params string[] clips)
        {
            GameObject enemy = Path(prefabs, name);
            enemy.AddComponent<NavMeshAgent>();
            Animation animation = enemy.AddComponent<Animation>();
            foreach (string clip in clips)
                animation[clip].clip.length = 1f;
            GameObject head = Path(enemy, "head");
            head.tag = "GangsterHead";
            head.layer = 8;
            head.AddComponent<BoxCollider>().size = new Vector3(0.6f, 0.6f, 0.6f);
            GameObject body = Path(enemy, "body");
            body.tag = "GangsterBody";
            body.layer = 8;
            body.transform.localPosition = new Vector3(0, -1, 0);
            body.AddComponent<BoxCollider>().size = new Vector3(1, 1.4f, 1);
            return enemy;
        }

        static GameObject Zombie(GameObject prefabs, string name)
        {
            GameObject enemy = Enemy(prefabs, name, "idle", "walk", "attack", "hited", "death");
            ZombieQ zombie = enemy.AddComponent<ZombieQ>();
            zombie.headObj = Path(enemy, "head").transform;
            ZBSound sound = enemy.AddComponent<ZBSound>();
            sound.zombieSound = new AudioClip[1];
            sound.zombieDie = new AudioClip[1];
            sound.zombieAttack = new AudioClip[1];
            return enemy;
        }

        // The match's actions: the player stands in the body tagged PlayerObj that carries PlayerRManager
        // and its CharacterController; the sight's GUI is scaled to the screen; each gun model plays the
        // draw, shoot and reload clips that hand the fire back (the sniper guns', which zoom, through SniperAnim), the
        // shot clip through the weapon holder's SniperAnim, as the shot is sent to the holder alone, and the
        // scope's fov slider holds the look still while pressed; the kit's weapons start with the game's
        // rounds and clips; the fire button is on the play panel, and a crate on the shooting layer stands
        // in front of map 4's first position.
        static void MatchActions()
        {
            GameObject body = Root("PlayerObj");
            body.tag = "PlayerObj";
            body.AddComponent<CharacterController>();
            GameObject player = Root("Player");
            player.transform.parent = body.transform;
            PlayerWeapons weapons = player.GetComponentInChildren<PlayerWeapons>();
            for (int i = 1; i < weapons.weaponOrder.Length; i++)
            {
                GameObject mesh = Path(weapons.weaponOrder[i], "mesh");
                Animation animation = mesh.AddComponent<Animation>();
                foreach (string clip in new string[] { "draw", "shoot1", "reload" })
                    animation[clip].clip.length = 0.5f;
                if (System.Array.IndexOf(WeaponManagerR.wpSniperIndex, i - 1) >= 0)
                    mesh.AddComponent<SniperAnim>();
                else
                    mesh.AddComponent<WeaponAnimR>();
                WeaponR wp = GameR.weaponManager.GetWeapon(i - 1);
                WeaponBehavior kit = weapons.weaponOrder[i].GetComponent<WeaponBehavior>();
                kit.canZoom = System.Array.IndexOf(WeaponManagerR.wpSniperIndex, i - 1) >= 0;
                kit.bulletsPerClip = wp.bulletsPerClip;
                kit.bulletsLeft = wp.bullets;
                kit.ammo = wp.clips;
            }
            weapons.gameObject.AddComponent<Animation>()["shoot1"].clip.length = 0.5f;
            weapons.gameObject.AddComponent<SniperAnim>();
            Root("Arms").AddComponent<AdjustGui>();
            body.GetComponent<PlayerRManager>().layerMask.value = 1 << 8;
            body.GetComponent<PlayerRManager>().bomb.AddComponent<Rigidbody>();
            PlayUI playUI = Root("PlayUI").GetComponent<PlayUI>();
            Path(playUI.playUI, "FireBtn").AddComponent<FireBtnClick>();
            playUI.cameraFovS = Child<UISlider>(playUI, "cameraFovS");
            playUI.cameraFovS.gameObject.AddComponent<CameraSliderClick>();
            GameObject crate = Root("Crate");
            crate.layer = 8;
            crate.transform.position = new Vector3(400, 1, 10);
            crate.AddComponent<BoxCollider>().size = new Vector3(4, 4, 1);
        }

        // Each gun's slot (gun index + 1) carries the sound controller of its kind, which the draw and reload
        // messages reach while that gun is held; the knife's sounds are on the empty-handed slot 0.
        static void MatchSounds()
        {
            PlayerWeapons weapons = Root("PlayerObj").GetComponentInChildren<PlayerWeapons>();
            System.Type[] sounds = { typeof(KnifeSoundController), typeof(Awp1BLTSoundController), typeof(AK47SoundController1),
                typeof(Hk23SoundController), typeof(As50gSoundController), null, null, null, null, null, typeof(AnacondaSoundController),
                null, typeof(Trg42SoundController), typeof(M4SoundController), typeof(An94SoundController), typeof(M60gSoundController),
                typeof(M249SoundController), typeof(SfgunSoundController), null, typeof(Mg3SoundController) };
            for (int i = 0; i < sounds.Length; i++)
                if (sounds[i] != null)
                    weapons.weaponOrder[i == 0 ? 0 : i + 1].AddComponent(sounds[i]);
        }

        // The bomb and hostage modes: their managers hold the gangster, bomb and hostage prefabs (the
        // gangsters with their agent, the Animator states as TLocomotion numbers them and the hit colliders
        // on the shooting layer; the hostages with the states as HLocomotion numbers them) and the spawn
        // points of this map: the bombs and hostages from 4 ahead of its first position on, 4 apart so that
        // their zones do not overlap, the gangsters in a line from 10 ahead on.
        static void BombAndHostage()
        {
            GameObject prefabs = Root("Prefabs");
            Vector3 start = Path(Root("PlayerPosition"), "Map" + Application.loadedLevel + "/PlayerPos0").transform.position;
            start.y = 0;
            GameObject Gangster<T>(string name) where T : Terrorist
            {
                GameObject g = Path(prefabs, name);
                g.tag = "Gangsters";
                g.AddComponent<NavMeshAgent>();
                Animator animator = g.AddComponent<Animator>();
                string[] states = { "run", "walk", "reload", "crouch", "die", "idle", "shoot" };
                for (int i = 0; i < states.Length; i++)
                    animator.Map("iBLState", i, states[i], 1f);
                g.AddComponent<GangsterSoundControllerNew>();
                foreach (string part in new string[] { "GangsterBody", "GangsterHead" })
                {
                    GameObject hit = Path(g, part);
                    hit.tag = part;
                    hit.layer = 8;
                    BoxCollider box = hit.AddComponent<BoxCollider>();
                    box.size = part == "GangsterBody" ? new Vector3(0.6f, 1.5f, 0.4f) : new Vector3(0.3f, 0.3f, 0.3f);
                    hit.transform.localPosition = new Vector3(0, part == "GangsterBody" ? 0.75f : 1.65f, 0);
                }
                g.AddComponent<T>();
                return g;
            }
            // The trigger the player stands in to defuse or rescue: 1.5 around, any height.
            void Zone(GameObject at)
            {
                BoxCollider zone = at.AddComponent<BoxCollider>();
                zone.isTrigger = true;
                zone.size = new Vector3(3, 10, 3);
            }
            Transform[] Points(GameObject holder, int count, float ahead, float step)
            {
                Transform[] points = new Transform[count];
                for (int i = 0; i < count; i++)
                {
                    points[i] = Path(holder, "Point" + i).transform;
                    points[i].position = start + new Vector3(0, 0, ahead + step * i);
                }
                return points;
            }
            BreakBombModeManager bomb = Root("BreakBombModeManager").GetComponent<BreakBombModeManager>();
            bomb.gangsterPref = Gangster<TerroristForBreakBomb>("BombGangster");
            bomb.gangsterPoints = Points(Path(bomb.gameObject, "gangsterPoints"), 10, 10, 1);
            bomb.bombPref = Path(prefabs, "Bomb");
            bomb.bombPref.AddComponent<BombTrigger>();
            Zone(bomb.bombPref);
            bomb.bombPoints = Points(Path(bomb.gameObject, "bombPoints"), 5, 4, 4);
            HostageRescueModeManager rescue = Root("HostageRescueModeManager").GetComponent<HostageRescueModeManager>();
            rescue.gangsterPref = Gangster<TerroristForResuedHostage>("HostageGangster");
            rescue.gangsterPoints = Points(Path(rescue.gameObject, "gangsterPoints"), 10, 10, 1);
            rescue.hostagePref = Path(prefabs, "Hostage");
            rescue.hostagePref.tag = "Hostage";
            rescue.hostagePref.AddComponent<NavMeshAgent>();
            Animator hostage = rescue.hostagePref.AddComponent<Animator>();
            string[] moves = { "up", "down", "stand", "walk" };
            for (int i = 0; i < moves.Length; i++)
                hostage.Map("iBLState", i, moves[i], 1.5f);
            rescue.hostagePref.AddComponent<Hostage>();
            rescue.hostagePref.AddComponent<HostageTrigger>();
            Zone(rescue.hostagePref);
            rescue.hostagePoints = Points(Path(rescue.gameObject, "hostagePoints"), 5, 4, 4);
        }

        // The gunmen and zombies of the competitive, knife and elite modes: the gangster prefab (agent, the
        // Animator states as TLocomotion numbers them, its gun sounds, body and head colliders on the shooting
        // layer) and the elite zombie (agent, its clips, its sounds); each manager holds the spawn points of
        // map N under MapN, in front of the map's first player position (near ones first, the last two out of
        // sight); each map carries its hide points.
        static void EnemiesCompetitive()
        {
            // A body and a head collider on the shooting layer, tagged as the player's shot looks for them; returns the head.
            Transform EnemyColliders(GameObject enemy)
            {
                GameObject body = Path(enemy, "body");
                body.tag = "GangsterBody";
                body.layer = 8;
                body.transform.localPosition = new Vector3(0, 0.7f, 0);
                body.AddComponent<BoxCollider>().size = new Vector3(0.6f, 1.4f, 0.4f);
                GameObject head = Path(enemy, "head");
                head.tag = "GangsterHead";
                head.layer = 8;
                head.transform.localPosition = new Vector3(0, 1.6f, 0);
                head.AddComponent<BoxCollider>().size = new Vector3(0.4f, 0.4f, 0.4f);
                return head.transform;
            }
            GameObject prefabs = Root("Prefabs");
            GameObject gangster = Path(prefabs, "Gangster");
            gangster.AddComponent<NavMeshAgent>();
            Animator animator = gangster.AddComponent<Animator>();
            string[] states = { "run", "walk", "reload", "crouch", "die", "idle", "shoot" };
            for (int i = 0; i < states.Length; i++)
                animator.Map("iBLState", i, states[i], states[i] == "reload" ? 2f : 1f);
            gangster.AddComponent<GangsterSoundControllerNew>();
            gangster.AddComponent<Terrorist>();
            EnemyColliders(gangster);
            GameObject zombie = Path(prefabs, "Zombie");
            zombie.AddComponent<NavMeshAgent>();
            Animation clips = zombie.AddComponent<Animation>();
            foreach (string clip in new string[] { "idle", "walk", "attack", "hited", "death" })
                clips[clip].clip.length = 1f;
            ZombieQ zombieQ = zombie.AddComponent<ZombieQ>();
            ZBSound sound = zombie.AddComponent<ZBSound>();
            sound.zombieSound = new AudioClip[1];
            sound.zombieDie = new AudioClip[1];
            sound.zombieAttack = new AudioClip[1];
            zombieQ.headObj = EnemyColliders(zombie);
            GangsterQModeManager gangsters = Root("GangsterQModeManager").GetComponent<GangsterQModeManager>();
            gangsters.gangster = gangster;
            EliteQModeManager elite = Root("EliteQModeManager").GetComponent<EliteQModeManager>();
            elite.gangster = gangster;
            elite.zombies = new GameObject[] { zombie };
            float[,] spawns = { { 0, 4 }, { -3, 8 }, { 3, 8 }, { -8, 20 }, { 8, 20 } };
            float[,] hides = { { -4, 3 }, { 4, 3 }, { 0, 7 } };
            for (int m = 1; m <= 5; m++)
            {
                for (int n = 0; n < spawns.GetLength(0); n++)
                    foreach (GameObject manager in new GameObject[] { gangsters.gameObject, elite.gameObject })
                        Path(manager, "Map" + m + "/Pos" + n).transform.position = new Vector3(m * 100 + spawns[n, 0], 0, spawns[n, 1]);
                GameObject map = Path(prefabs, "map" + m);
                for (int n = 0; n < hides.GetLength(0); n++)
                {
                    GameObject hide = Path(map, "HidePoint" + n);
                    hide.tag = "HidePoint";
                    hide.transform.position = new Vector3(m * 100 + hides[n, 0], 0, hides[n, 1]);
                }
            }
            // The waves show on QDT's wave label with its tween.
            QDT qdt = Root("QDT").GetComponent<QDT>();
            Child<UILabel>(qdt, "wave");
            Child<TweenScale>(qdt, "wave");
        }

        // The mode marks are labels inside the mode panel, in GameMode's order, and the competitive
        // mode's count and AI panel is in the scene; the map panel holds its preview, unlock widgets and
        // unlock text; a level slot's sprite is a button to LevelUI and its stars are marks; the level
        // info panel has its tween; the menu holds the map names; the store's map tab has its preview
        // tween and the three unlock tips.
        static void ModeMapLevels()
        {
            ModeUI mode = Root("ModeUI").GetComponent<ModeUI>();
            for (int i = 0; i < mode.selecteds.Length; i++)
            {
                UILabel mark = Child<UILabel>(mode, "modeUI/" + (GameMode)i);
                mark.text = "Selected";
                mode.selecteds[i] = mark.gameObject;
            }
            Add<GCountAndAiUI>("GCountAndAiUI");
            MapUI map = Root("MapUI").GetComponent<MapUI>();
            map.mapUI = Path(map.gameObject, "mapUI");
            map.map = Child<UISprite>(map, "mapUI/map");
            map.unLockDesc = Child<UILabel>(map, "mapUI/lockTip/unLockDesc");
            map.unLockDesc.text = "Locked: unlock it with Unlock Map";
            map.unlockAllMap = Path(map.mapUI, "unlockAllMap");
            map.unlockOneMap = Path(map.mapUI, "unlockOneMap");
            LevelUI level = Root("LevelUI").GetComponent<LevelUI>();
            for (int i = 1; i <= 7; i++)
            {
                GameObject slot = Path(level.mapSprite.gameObject, "Level" + i + "/LevelSprite");
                slot.AddComponent<BtnClick>();
                slot.AddComponent<UIButton>().onClick.Add(new EventDelegate(level, "LevelBtnResponse"));
                foreach (string star in new string[] { "StarLeft", "StarMid", "StarRight" })
                    Child<UILabel>(level.mapSprite, "Level" + i + "/StarTrough/" + star).text = "*";
            }
            LevelInfoUI info = Root("LevelInfoUI").GetComponent<LevelInfoUI>();
            info.bgScale = info.levelSelectedUI.AddComponent<TweenScale>();
            Menu menu = Root("Menu").GetComponent<Menu>();
            menu.MapNameEnglish = new string[] { "Secret Depot", "Wild Canyon", "Death Block", "Ghost Ship" };
            menu.MapNameChinese = new string[] { "秘密仓库", "荒野峡谷", "死亡街区", "幽灵船" };
            Store store = Root("Store").GetComponent<Store>();
            Child<MapTween>(store, "map/preview").map = Child<UISprite>(store, "map/preview");
            store.unlockedTipsLabel = Child<UILabel>(store, "map/unlockedTips/unlockedTipsLabel");
            store.unlockedTipsObj = store.unlockedTipsLabel.transform.parent.gameObject;
            store.unlockedTipsLabel_1 = Child<UILabel>(store, "map/unlockedTips_1/unlockedTipsLabel_1");
            store.unlockedTipsObj_1 = store.unlockedTipsLabel_1.transform.parent.gameObject;
            store.unlockedTipsLabel_2 = Child<UILabel>(store, "map/unlockedTips_2/unlockedTipsLabel_2");
            store.unlockedTipsObj_2 = store.unlockedTipsLabel_2.transform.parent.gameObject;
            foreach (GameObject tip in new GameObject[] { store.unlockedTipsObj, store.unlockedTipsObj_1, store.unlockedTipsObj_2 })
                tip.SetActive(false);
        }

        // The front end's own components: the UI root takes the screen factors, caps the shader LOD by
        // quality and sets the frame rate; its camera fits the 800x480 layout to the screen; the clipped
        // panels fix their clip and scale after their delay, a window tilts by its place in the view; the
        // showcase weapon spins (a click stops it), its model stays on it and a light looks at it.
        static void SceneComponents()
        {
            GameObject root = Root("UI Root");
            root.AddComponent<AdjustGui>();
            root.AddComponent<ShaderQuality>();
            root.AddComponent<MaxFPS>();
            GameObject cam = Path(root, "Camera");
            Camera camera = cam.AddComponent<Camera>();
            cam.AddComponent<UICamera>();
            cam.AddComponent<UIRootExtend>();
            foreach (string name in new string[] { "SubPanel", "SubPanel2", "SubPanel3", "ScrollPanel" })
                Path(cam, name + "/Grid");
            Path(cam, "SubPanel").AddComponent<SubPanelPosition>();
            Path(cam, "SubPanel2").AddComponent<SubPanelPosition2>();
            Path(cam, "SubPanel3").AddComponent<SubPanelPosition3>();
            ScrollViewPanel scroll = Path(cam, "ScrollPanel").AddComponent<ScrollViewPanel>();
            scroll.tTran = Path(cam, "ScrollPanel/Grid").transform;
            scroll.tTran.localPosition = new Vector3(100, 40, 0);
            scroll.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
            foreach (string name in new string[] { "SubPanel", "SubPanel2" })
                Path(cam, name).transform.localScale = new Vector3(1.2f, 1.5f, 1);
            foreach (string name in new string[] { "SubPanel", "SubPanel2", "SubPanel3", "ScrollPanel" })
                Path(cam, name).AddComponent<UIPanel>().clipRange = new Vector4(10, 20, 400, 300);
            WindowAutoYaw window = Path(cam, "Window").AddComponent<WindowAutoYaw>();
            window.uiCamera = camera;
            window.transform.localPosition = new Vector3(2, 0, 10);
            GameObject weapon = Path(Root("Showcase"), "Weapon");
            weapon.AddComponent<Animation>();
            weapon.AddComponent<BoxCollider>();
            weapon.AddComponent<AutoRotateObject>();
            Path(weapon, "Model").AddComponent<KeepPos>().transform.localPosition = new Vector3(0, 1, 0);
            LookAtTarget look = Path(Root("Showcase"), "Light").AddComponent<LookAtTarget>();
            look.target = weapon.transform;
            look.transform.position = new Vector3(0, 5, -5);
        }

        // The match's own components: the GUI textures that AdjustGui scales (tag GUI); the tracer that an
        // enemy's shot spawns flies on and its hit, blood and explosion effects end themselves; the player
        // recenters the world. Each map holds its fans, an elevator, a moving platform, a ladder to the
        // right of the first position, an ambush trigger to its left, a locker trap and a billboard.
        static void MapComponents()
        {
            GameObject gui = Root("GuiItems");
            GameObject sight = Path(gui, "Sight");
            sight.AddComponent<GUITexture>().pixelInset = new Rect(-16, -16, 32, 32);
            GameObject tip = Path(gui, "Tip");
            tip.AddComponent<GUITexture>().pixelInset = new Rect(100, 50, 200, 40);
            sight.tag = tip.tag = "GUI";
            GameObject prefabs = Root("Prefabs");
            GameResR res = Root("Games").GetComponent<GameResR>();
            res.lineEf = Path(prefabs, "lineEf").transform;
            res.lineEf.gameObject.AddComponent<Move>();
            res.lineEf.gameObject.AddComponent<DestroyEffect>().duration = 2;
            res.hitWallEffect.AddComponent<DestroyEffect>().duration = 1;
            foreach (GameObject blood in new GameObject[] { res.bloodOutEffectGreen, res.bloodOutEffectRed })
            {
                blood.AddComponent<ParticleSystem>().duration = 0.8f;
                blood.AddComponent<WFX_AutoDestructShuriken>();
            }
            res.zombieDieExplosion.AddComponent<ParticleSystem>().duration = 10;
            res.zombieDieExplosion.AddComponent<CFX_AutoStopLoopedEffect>();
            res.zombieDieExplosion.AddComponent<WFX_AutoDestructShuriken>();
            GameObject player = Path(Root("PlayerObj"), "Player");
            player.AddComponent<WorldRecenter>();
            Camera main = Path(player, "FPSCamera/MainCamera").GetComponent<Camera>();
            for (int m = 1; m <= res.maps.Length; m++)
            {
                GameObject map = res.maps[m - 1];
                Vector3 at = new Vector3(m * 100, 1, 0);
                Path(map, "Fan").AddComponent<FanRotate2>().transform.position = at + new Vector3(-6, 5, 4);
                Path(map, "Fan3").AddComponent<FanRotate3>().transform.position = at + new Vector3(6, 5, 4);
                MovingElevator elevator = Path(map, "Elevator").AddComponent<MovingElevator>();
                elevator.transform.position = at + new Vector3(-6, 3, 8);
                elevator.pointB = Path(map, "ElevatorBottom").transform;
                elevator.pointB.position = at + new Vector3(-6, 0, 8);
                elevator.speed = 0.05f;
                MovingPlatform platform = Path(map, "Platform").AddComponent<MovingPlatform>();
                platform.transform.position = at + new Vector3(6, 0, 8);
                platform.pointA = Path(map, "PlatformA").transform;
                platform.pointA.position = at + new Vector3(6, 0, 6);
                platform.pointB = Path(map, "PlatformB").transform;
                platform.pointB.position = at + new Vector3(6, 0, 10);
                platform.speed = 0.05f;
                GameObject ladder = Path(map, "Ladder");
                ladder.transform.position = at + new Vector3(3, 0, 0);
                BoxCollider ladderBox = ladder.AddComponent<BoxCollider>();
                ladderBox.size = new Vector3(1, 6, 1);
                ladderBox.isTrigger = true;
                ladder.AddComponent<Ladder>();
                GameObject ambush = Path(map, "Ambush");
                ambush.transform.position = at + new Vector3(-3, 0, 0);
                BoxCollider ambushBox = ambush.AddComponent<BoxCollider>();
                ambushBox.size = new Vector3(1, 6, 2);
                ambushBox.isTrigger = true;
                ambush.AddComponent<MonsterTrigger>().npcsToTrigger = new GameObject[] { Path(map, "AmbushEnemy0"), Path(map, "AmbushEnemy1") };
                GameObject locker = Path(map, "Locker");
                locker.tag = "Usable";
                locker.transform.position = at + new Vector3(0, 0, -4);
                locker.AddComponent<BoxCollider>();
                locker.AddComponent<MonsterItemTrap>().npcsToTrigger = new GameObject[] { Path(map, "LockerEnemy0") };
                BBFull billboard = Path(map, "Billboard").AddComponent<BBFull>();
                billboard._Camera = main;
                billboard.transform.position = at + new Vector3(0, 3, 6);
            }
        }

        // The front end's LoadGame makes the game object that outlives the scenes (tagged GamePlay) the first
        // time only, and counts the plays.
        static void LoadGameOnce()
        {
            GameObject game = Path(Root("UI2Prefabs"), "Game");
            game.transform.parent.gameObject.SetActive(false);
            game.tag = "GamePlay";
            game.AddComponent<LoadLevelUnDestroy>();
            Add<LoadGame>("LoadGame").game = game.transform;
        }

        // Cross-promotion ads (GameBtnManager, its images a texture each), the SDK manager object that NotDD
        // keeps single, and a downloaded picture (DownloadTexture) from the ad server.
        static void AdsAndPlatform()
        {
            Add<GameBtnManager>("GameBtnManager");
            GameObject sdk = new GameObject("IOSSDK");
            sdk.AddComponent<IOSSDK>();
            sdk.AddComponent<NotDD>();
            GameObject picture = new GameObject("DownloadTexture");
            picture.AddComponent<UITexture>();
            picture.AddComponent<DownloadTexture>().url = "http://game.lansator.com/lansaTor/img/zombiefull.png";
        }

        static void AdsInMatch()
        {
            Add<GameBtnManager>("GameBtnManager");
        }
    }
}
