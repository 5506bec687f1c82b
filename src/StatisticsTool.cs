/*
 * Forwards gameplay and purchase events to static methods of an Android Java class through a
 * lazily created singleton. The first access to instance runs Init, which loads the class named by
 * AndroidLogClassName and closes the Adunion4Unity banner, but only when GameR's IsTongJi is on
 * and the app is not running in the Windows editor. Each event method returns at once if IsTongJi
 * is off. Every method except homePage logs its arguments. Each one calls the Java method of the
 * same name only outside the Windows editor and only if the class was loaded.
 */
using UnityEngine;
public class StatisticsTool
{
		static StatisticsTool _instance;
		AndroidJavaClass statistical;
		
		public static StatisticsTool instance {
				get {
						// Init runs only for the first instance. If IsTongJi is off at that
						// moment, statistical stays null, and later events are at most logged and
						// never sent.
						if (_instance == null) {
								_instance = new StatisticsTool ();
								_instance.Init ();
						}
						return _instance;
				}
		}

	/// <summary>
	/// Fully qualified Java class name passed to AndroidJavaClass.
	/// </summary>
	readonly string AndroidLogClassName = "com.augsdkcalldeep.UnityCallDeepAug";


		void Init ()
		{
			if (!GameR.Instance.IsTongJi)
					return;
			if (statistical == null&&Application.platform!=RuntimePlatform.WindowsEditor)
				{
					Debug.Log ("+++ Init:________________________________________________");
					statistical=new AndroidJavaClass(AndroidLogClassName);
					Adunion4Unity.Instance.CloseBanner();
				}
		}

		public void startGameLevels (int gameType, int gameLevel)
		{
				if (!GameR.Instance.IsTongJi)
						return;
				Debug.Log ("+++ startGameLevels:" + gameType + " "  + gameLevel);
				if (Application.platform != RuntimePlatform.WindowsEditor) {
						if (statistical != null)
								statistical.CallStatic ("startGameLevels", gameType,gameLevel);
				}
		}
		
		public void endGameLevels (int gameType, int gameLevel)
		{
				if (!GameR.Instance.IsTongJi)
						return;
				Debug.Log ("+++ endGameLevels:" + gameType + " "  + gameLevel);
		if (Application.platform != RuntimePlatform.WindowsEditor) {
					if (statistical != null)
							statistical.CallStatic ("endGameLevels", gameType,gameLevel);
				}
		}
		
		public void quitGameLevels (int gameType, int gameLevel)
		{
				if (!GameR.Instance.IsTongJi)
						return;
				Debug.Log ("+++ quitGameLevels:" + gameType + " "  + gameLevel);
				if (Application.platform != RuntimePlatform.WindowsEditor) {
						if (statistical != null)
								statistical.CallStatic ("quitGameLevels", gameType,gameLevel);
				}
		}


		public void consumeGoods (string goodsName, int amount, string position)
		{
				if (!GameR.Instance.IsTongJi)
						return;
				Debug.Log ("+++ consumeGoods:" + goodsName + " " + amount + " " + position);
				if (Application.platform != RuntimePlatform.WindowsEditor) {
						if (statistical != null)
								statistical.CallStatic ("consumeGoods", goodsName, amount, position);
				}
		}
		
		public void buyGoods (string goodsName, int amount, string position)
		{
				if (!GameR.Instance.IsTongJi)
						return;
				Debug.Log ("+++ buyGoods:" + goodsName + " " + amount + " " + position);
				if (Application.platform != RuntimePlatform.WindowsEditor) {
						if (statistical != null)
								statistical.CallStatic ("buyGoods", goodsName, amount, position);
				}
		}
	
		public void homePage ()
		{
				if (!GameR.Instance.IsTongJi)
						return;
				if (Application.platform != RuntimePlatform.WindowsEditor) {
						if (statistical != null)
								statistical.CallStatic ("homePage");
				}
		}

}
