using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace Config
{
    /// <summary>
    /// Config tables. Each table is a JSON file Resources/Config/&lt;Table&gt;.json, read once, on first use,
    /// by the table class in Config.ConfigObj.
    /// </summary>
    public class ConfigManager
    {
        private static ConfigManager instance;

        public static ConfigManager Instance
        {
            get
            {
                if (instance == null)
                    instance = new ConfigManager();
                return instance;
            }
        }

        static ConfigManager()
        {
            // Material formulas are written "id:count|id:count" (LitJson maps only string-keyed dictionaries).
            JsonMapper.RegisterImporter<string, Dictionary<int, int>>(s =>
            {
                var d = new Dictionary<int, int>();
                foreach (string pair in s.Split(new char[] { '|' }, System.StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] kv = pair.Split(':');
                    d[int.Parse(kv[0])] = int.Parse(kv[1]);
                }
                return d;
            });
        }

        /// <summary>The GameConfig row for key, or null.</summary>
        public ConfigObj.GameConfig GetGameConfig(string key)
        {
            return ConfigObj.GameConfig.Get(key);
        }

        /// <summary>Reads table Resources/Config/&lt;table&gt;.json as T.</summary>
        public static T Load<T>(string table)
        {
            TextAsset asset = Resources.Load<TextAsset>("Config/" + table);
            if (asset == null)
                throw new System.IO.FileNotFoundException("Config table not found: Config/" + table);
            return JsonMapper.ToObject<T>(asset.text);
        }

        /// <summary>
        /// The rows of table, read into rows on first use: a list keyed by key, or without key a table
        /// that is one object keyed by row.
        /// </summary>
        public static Dictionary<K, T> Rows<K, T>(ref Dictionary<K, T> rows, string table, System.Func<T, K> key = null)
        {
            if (rows == null)
            {
                if (key == null)
                    return rows = Load<Dictionary<K, T>>(table);
                rows = new Dictionary<K, T>();
                foreach (T row in Load<List<T>>(table))
                    rows[key(row)] = row;
            }
            return rows;
        }
    }
}
