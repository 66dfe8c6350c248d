using System.Collections.Generic;

namespace Config.ConfigObj
{
    /// <summary>
    /// Player levels: Name is the language key of the level's name.
    /// </summary>
    public class LevelConfig
    {
        public int Id;
        public string Name;

        private static Dictionary<int, LevelConfig> rows;

        /// <summary>The language key of level's name, or "" for a level the table lacks.</summary>
        public static string GetNameByID(int level)
        {
            LevelConfig r;
            return ConfigManager.Rows(ref rows, "LevelConfig", row => row.Id).TryGetValue(level, out r) ? r.Name : string.Empty;
        }
    }
}
