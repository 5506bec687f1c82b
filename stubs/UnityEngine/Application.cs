// Engine stand-in: Unity's Application. The platform is Android; the data folder comes from the
// setting GAME_DATA_DIR (default ./data) and stands for the app's folder, whose files/ folder is the
// persistent data path (as on a device); OpenURL is printed.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static SystemLanguage systemLanguage = SystemLanguage.English;
        public static int targetFrameRate = -1;
        public static int loadedLevel = -1;
        public static string loadedLevelName = "";

        // The data folder (the save, the servers' records, the downloaded files).
        internal static string dataFolder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                dir = Path.GetFullPath(string.IsNullOrEmpty(dir) ? "data" : dir);
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        public static string persistentDataPath
        {
            get
            {
                string dir = Path.Combine(dataFolder, "files");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        public static string dataPath
        {
            get { return persistentDataPath; }
        }

        public static void LoadLevel(int index)
        {
            EngineHost.RequestLoad(index);
        }

        public static void LoadLevel(string name)
        {
            EngineHost.RequestLoad(EngineHost.SceneIndex(name));
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            return EngineHost.RequestLoadAsync(EngineHost.SceneIndex(name));
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("[platform] OpenURL " + url);
        }
    }
}
