// Stand-in for UnityEngine (Unity engine API): PlayerPrefs, kept in playerprefs.json under Application.persistentDataPath.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, JToken> values;
        static string loadedFrom;

        static string FilePath => Path.Combine(Application.persistentDataPath, "playerprefs.json");

        static Dictionary<string, JToken> Values
        {
            get
            {
                if (values == null || loadedFrom != FilePath)
                {
                    loadedFrom = FilePath;
                    values = File.Exists(loadedFrom)
                        ? JsonConvert.DeserializeObject<Dictionary<string, JToken>>(File.ReadAllText(loadedFrom)) ?? new Dictionary<string, JToken>()
                        : new Dictionary<string, JToken>();
                }
                return values;
            }
        }

        /// <summary>
        /// Each set, delete and DeleteAll writes the whole file at once here, while Unity keeps
        /// changes in memory until Save or quit.
        /// </summary>
        static void Put(string key, JToken value) { Values[key] = value; Save(); }
        static T Get<T>(string key, T defaultValue, JTokenType type) =>
            Values.TryGetValue(key, out JToken v) && v.Type == type ? v.ToObject<T>() : defaultValue;

        public static void SetInt(string key, int value) => Put(key, new JValue(value));
        public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue, JTokenType.Integer);
        public static void SetFloat(string key, float value) => Put(key, new JValue(value));
        public static float GetFloat(string key, float defaultValue = 0f) => Get(key, defaultValue, JTokenType.Float);
        public static void SetString(string key, string value) => Put(key, new JValue(value));
        public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue, JTokenType.String);
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void DeleteKey(string key) { Values.Remove(key); Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(Values, Formatting.Indented));
        }
    }
}
