using System.Collections.Generic;

namespace Config.ConfigObj
{
    /// <summary>
    /// Random-name pools, keyed by Type ("&lt;SystemLanguage&gt;_n" or "Default_n"). A name is a part of
    /// NameKey1 followed by a part of NameKey2; both hold '|'-separated language keys.
    /// </summary>
    public class NameConfig
    {
        public string Type;
        public string NameKey1;
        public string NameKey2;

        private static Dictionary<string, NameConfig> rows;

        public static Dictionary<string, NameConfig> Get()
        {
            return ConfigManager.Rows(ref rows, "NameConfig", row => row.Type);
        }
    }
}
