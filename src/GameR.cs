/*
 * Scene-level hub that keeps global game state in statics: the manager objects, control settings,
 * language tables and inspector-tuned values. Awake loads the two language tables and, on the
 * Android path, creates each missing manager and restores sensitivity and smoothing from
 * PreviewLabs.PlayerPrefs. It also spawns a single IOSSDKManager and sets Instance. Start loads
 * the character string tables that GetCharStr reads. The statics outlive the scene, so null and
 * Count checks keep reloads from creating managers again or adding keys twice. GamePlayR relies on
 * these managers already existing.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

public class GameR : MonoBehaviour
{
    public const string sensitivityStr = "sensitivity";

    public const string smoothSpeedStr = "smoothSpeed";

    /// <summary>
    /// Starts in MENU; both sound scripts choose between playing and stopping based on whether the
    /// state is MENU.
    /// </summary>
    public static GameState gameState = GameState.MENU;

    //用来动态加载游戏场景
    public static AsyncOperation async;

    public static string b2 = "U3";

    public const string packageName = "com.ixdanex.shootsniper";
    public int moveSpeed = 1;


    //Headline: 全局参数：是否为安卓测试版本
    [Header("是否为安卓测试版本")]
    public bool isAndroidDebug = false;

    //Headline: 玩家射击的设置
    //是否开关背景音乐、游戏音效
    public static bool bSound = true;

    //移动屏幕上下左右滑动时的参数
    public static float sensitivityValue = 0.65f;

    //移动屏幕上下左右滑动时的参数
    public static float smoothSpeed = 0.5f;

    public static float fov = 30.0f;

    public static float fovmin = 5.0f;

    public static float fovmax = 50.0f;

    //iap for kindle android
    public static Purchase purchase = null;

    //游戏 地图信息
    public static MapManagerR mapManager = null;

    //武器信息
    public static WeaponManagerR weaponManager = null;

    //道具信息
    public static PropManagerR propManager = null;

    //模式信息
    public static ModeManagerR modeManager = null;

    //游戏信息
    public static GameManagerR gameManager = null;

    //游戏音效信息
    public static GameSoundResR gameSoundRes = null;

    public static Hashtable gameStateHashtable = new Hashtable();

    ///后台切换
    public static Boolean bBackGameState = false;
    /// <summary>
    /// Created once for the whole app; its request results live in that class's static fields.
    /// </summary>
    public static GameManagerInterface gameManagerInterface = new GameManagerInterface();

    public GameObject IOSSDKManager;

    public static GameR Instance = null;
    public static bool IsFirstStart = true;
    public static bool FLAG = false;
    public static int PlayNum = 0;
    //是否开启统计
    [Header("是否需要统计功能")]
    public bool IsTongJi = false;
    public int startcoinnum;

    public int addcoinnum;

    public int armorvalue;

    //每几关投雷兵
    [Header("每几关有投雷兵")]
    public int PerLevelSpawnBombPeople = 2;

    //投雷兵
    [Header("每几波有投雷兵")]
    public int PerWaveSpawnBombPeople = 2;

    //投雷伤害
    [Header("投雷兵的伤害")]
    public float EnemyBombDamage = 50.0f;

    //延时爆炸时间
    [Header("手雷落到地面后几秒爆炸")]
    public float BombDelay = 3f;

    //爆炸范围
    [Header("手雷爆炸范围")]
    public float BombRange = 2;

    [Header("扔手雷间隔时间")]
    public float throwBombTimeInterval = 4;

    [Header("结算界面，弹出全屏广告，延迟时间")]
    public float OverAdDelay = 1f;

    public static void SetGameState(GameState gs)
    {
        gameState = gs;
    }

    void Awake()
    {
        ParseMultipleLanguagesXml();

        #region 在android 状态下获取 游戏管理类  装备管理类

        // Managers are only created behind this platform check, so elsewhere they stay null and
        // GamePlayR.Start does not start a game.
        if (U3dCallAndroid.IsAndroidPlatForm())
        {//在Android与IOS环境下执行

            if (mapManager == null)
            {
                mapManager = new MapManagerR();
            }
            //weaponManager
            if (weaponManager == null)
            {
                weaponManager = new WeaponManagerR();
            }
            if (propManager == null)
            {
                propManager = new PropManagerR();
            }
            // modeManager
            if (modeManager == null)
            {
                modeManager = new ModeManagerR();
            }
            // game manager
            if (gameManager == null)
            {
                gameManager = new GameManagerR();

                //**********给玩家射击设定的参数**********
                sensitivityValue = 0.5f;
                smoothSpeed = 0.5f;

                sensitivityValue = PreviewLabs.PlayerPrefs.GetFloat(sensitivityStr, sensitivityValue);
                smoothSpeed = PreviewLabs.PlayerPrefs.GetFloat(smoothSpeedStr, smoothSpeed);
            }
            //player
            if (PlayerRManager.player == null)
            {
                PlayerRManager.player = new PlayerR();
            }
            //game sound
            gameSoundRes = GameObject.FindGameObjectWithTag("Games").GetComponent<GameSoundResR>();
        }
        #endregion

        #region 创建IOSSDKManager
        if (IOSSDKManager != null)
        {
            // The lookup is by exact name, which is why the clone is renamed from its default
            // "(Clone)" name; otherwise a new copy would be made each time this scene loads.
            if (GameObject.Find("IOSSDKManager") == null)
            {//在初始界面创建IOSSDKManager
                (Instantiate(IOSSDKManager) as GameObject).name = "IOSSDKManager";
            }
        }
        #endregion
        Instance = this;

        //统计 保留在home页面 多少分钟 页面统计
        StatisticsTool.instance.homePage();

        // The int overload of Random.Range excludes the upper bound, so 0 or 1 is drawn and FLAG
        // is true with even odds.
        FLAG = UnityEngine.Random.Range(0, 2) == 0;
    }

    #region 多语言通用语句

    private bool _isLoadMultipleLanguagesXml_1 = false;
    private bool _isLoadMultipleLanguagesXml_2 = false;
    /// <summary>
    /// Each table is filled only while it is empty, and the flags stop a second attempt within this
    /// instance. Dictionary.Add throws on a key already present, so the XML must not repeat an
    /// element name.
    /// </summary>
    private void ParseMultipleLanguagesXml()
    {
        if (!this._isLoadMultipleLanguagesXml_1)
        {
            if (MultipleLanguagesChinese.Count == 0)
            {
                this._isLoadMultipleLanguagesXml_1 = true;
                TextAsset textAsset = (TextAsset)Resources.Load("ChineseLanguages", typeof(TextAsset));

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(textAsset.text);

                // Child element names under the Characters root become keys, and their inner text
                // becomes the values.
                XmlNodeList roleNodeList = xmlDoc.SelectSingleNode("Characters").ChildNodes;
                foreach (XmlNode roleNode in roleNodeList)
                {
                    MultipleLanguagesChinese.Add(roleNode.Name, roleNode.InnerText);

                }
            }
        }
        if (!this._isLoadMultipleLanguagesXml_2)
        {
            if (MultipleLanguagesEnglish.Count == 0)
            {
                this._isLoadMultipleLanguagesXml_2 = true;
                TextAsset textAsset = (TextAsset)Resources.Load("EnglishLanguages", typeof(TextAsset));

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(textAsset.text);

                XmlNodeList roleNodeList = xmlDoc.SelectSingleNode("Characters").ChildNodes;
                foreach (XmlNode roleNode in roleNodeList)
                {
                    MultipleLanguagesEnglish.Add(roleNode.Name, roleNode.InnerText);

                }
            }
        }
        
    }

    /// <summary>
    /// 中文数据
    /// </summary>
    public static Dictionary<string, string> MultipleLanguagesChinese = new Dictionary<string, string>();
    /// <summary>
    /// 英文数据
    /// </summary>
    public static Dictionary<string, string> MultipleLanguagesEnglish = new Dictionary<string, string>();

    #endregion

    //用于多语种版本的参数

    void Start()
    {
        this.LoadCharXml();
    }

    #region 在Char.xml 读取 多语种版本的参数

    private bool _isLoad;
    public static Dictionary<string, string> CharDictionary_Chinese = new Dictionary<string, string>();
    public static Dictionary<string, string> CharDictionary_English = new Dictionary<string, string>();
    private void LoadCharXml()
    {
        // Both tables are loaded together, but only the Chinese table's count is checked, so the
        // English table is filled only alongside it.
        if (!this._isLoad && CharDictionary_Chinese.Count == 0)
        {
            TextAsset textAsset = (TextAsset)Resources.Load("characterChinese", typeof(TextAsset));

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(textAsset.text);

            XmlNodeList roleNodeList = xmlDoc.SelectSingleNode("Characters").ChildNodes;
            foreach (XmlNode roleNode in roleNodeList)
            {
                CharDictionary_Chinese.Add(roleNode.Name, roleNode.InnerText);

            }

            TextAsset textAsset_English = (TextAsset)Resources.Load("characterEnglish", typeof(TextAsset));

            XmlDocument xmlDoc_English = new XmlDocument();
            xmlDoc_English.LoadXml(textAsset_English.text);

            XmlNodeList roleNodeList_English = xmlDoc_English.SelectSingleNode("Characters").ChildNodes;
            foreach (XmlNode roleNode in roleNodeList_English)
            {
                CharDictionary_English.Add(roleNode.Name, roleNode.InnerText);
            }

        }
        // Set even when an earlier instance had already filled the static tables.
        this._isLoad = true;
    }

    public string GetCharStr(string key)
    {
        // On the first call, the saved language is seeded from the system language. For any
        // language other than Chinese or English nothing is stored, and the English table is used.
        // Uses Unity's PlayerPrefs, not PreviewLabs. A key missing from the chosen table makes the
        // indexer throw KeyNotFoundException.
        if (PlayerPrefs.GetString("language", string.Empty) == string.Empty)
        {
            if (Application.systemLanguage == SystemLanguage.Chinese)
            {
                PlayerPrefs.SetString("language", "chinese");
            }
            else
            {
                if (Application.systemLanguage == SystemLanguage.English)
                {
                    PlayerPrefs.SetString("language", "english");
                }
            }
        }
        if (PlayerPrefs.GetString("language", string.Empty) == "chinese")
        {
            return CharDictionary_Chinese[key];
        }
        else
        {
            return CharDictionary_English[key];
        }
    }

    #endregion

    #region  Update

    void Update()
    {
    }

    /// <summary>
    /// Updates the live value and writes it straight away, so the next Awake restores it.
    /// </summary>
    public static void SetSensitivityValue(float sv)
    {
        sensitivityValue = sv;
        PreviewLabs.PlayerPrefs.SetFloat(sensitivityStr, sv);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public static void SetSmoothSpeed(float ss)
    {
        smoothSpeed = ss;
        PreviewLabs.PlayerPrefs.SetFloat(smoothSpeedStr, ss);
        PreviewLabs.PlayerPrefs.Flush();
    }

    //给玩家价格
    public void AddCoins(string coins)
    {
        // coins must be a whole-number string, because int.Parse throws otherwise; "50" adds 50 to
        // the current coins.
        int c = int.Parse(coins);
        PlayerRManager.player.setCoins(PlayerRManager.player.coins + c);
        ShowMessage.msg.showMsg("Got " + c + " Coins.");
        // The store display is only refreshed when the scene at build index 0 is loaded.
        if (Application.loadedLevel == 0)
        {
            Store.storeScript.UpdateStore();
        }
    }
    #endregion
    //切换语言
    public void ChangeLanguage(bool ischinese)
    {
        //是中文吗？
        GameObject[] covertText = GameObject.FindGameObjectsWithTag("SetLanguage");
        // Sets the shared flag and passes the choice to every active object tagged SetLanguage,
        // each of which is expected to carry a MultipleLanguages component.
        if (ischinese)
        {
            GameR.Instance.ischineseinUI2 = true;
            for (int i = 0; i < covertText.Length; i++)
            {
                covertText[i].GetComponent<MultipleLanguages>().setlanguage(true);
            }
        }
        else
        {
            GameR.Instance.ischineseinUI2 = false;
            for (int i = 0; i < covertText.Length; i++)
            {
                covertText[i].GetComponent<MultipleLanguages>().setlanguage(false);
            }
        }
    }
    public bool ischineseinUI2 = false; //是中文吗  成为全局参数 在 Store2UI 文件中将有不同的字体需求

}
