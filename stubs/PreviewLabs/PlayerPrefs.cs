// Stand-in for the PreviewLabs PlayerPrefs plug-in: hands on to the engine's PlayerPrefs (one store).
namespace PreviewLabs
{
    public static class PlayerPrefs
    {
        public static int GetInt(string key, int defaultValue = 0) { return UnityEngine.PlayerPrefs.GetInt(key, defaultValue); }
        public static void SetInt(string key, int value) { UnityEngine.PlayerPrefs.SetInt(key, value); }
        public static float GetFloat(string key, float defaultValue = 0f) { return UnityEngine.PlayerPrefs.GetFloat(key, defaultValue); }
        public static void SetFloat(string key, float value) { UnityEngine.PlayerPrefs.SetFloat(key, value); }
        public static string GetString(string key, string defaultValue = "") { return UnityEngine.PlayerPrefs.GetString(key, defaultValue); }
        public static void SetString(string key, string value) { UnityEngine.PlayerPrefs.SetString(key, value); }

        // Bools are kept as int 1/0 under the same key.
        public static bool GetBool(string key, bool defaultValue = false) { return UnityEngine.PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0; }
        public static void SetBool(string key, bool value) { UnityEngine.PlayerPrefs.SetInt(key, value ? 1 : 0); }

        public static bool HasKey(string key) { return UnityEngine.PlayerPrefs.HasKey(key); }
        /// <summary>
        /// Flush calls Unity's Save here, whereas the plug-in writes its own file.
        /// </summary>
        public static void Flush() { UnityEngine.PlayerPrefs.Save(); }
    }
}
