using System.Collections.Generic;

namespace Config.ConfigObj
{
    /// <summary>
    /// Key/value game settings. Config/GameConfig.json is one object, setting name -> value; the row of a
    /// setting holds its value in Key.
    /// </summary>
    public class GameConfig
    {
        public string Key;

        private static Dictionary<string, GameConfig> rows;

        public static GameConfig Get(string key)
        {
            if (rows == null)
            {
                rows = new Dictionary<string, GameConfig>();
                foreach (KeyValuePair<string, string> p in ConfigManager.Load<Dictionary<string, string>>("GameConfig"))
                    rows[p.Key] = new GameConfig { Key = p.Value };
            }
            GameConfig row;
            rows.TryGetValue(key, out row);
            return row;
        }

        /// <summary>True when the setting exists and is "1".</summary>
        public static bool Check(string key)
        {
            GameConfig row = Get(key);
            return row != null && row.Key == "1";
        }
    }
}
