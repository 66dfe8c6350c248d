using System.Collections.Generic;

namespace Config.ConfigObj
{
    /// <summary>
    /// Server list, keyed by server key (also the language key of the server's name). res holds feature
    /// flags ("openteam", "openflash"), game the game server host:port, account the account server URL and
    /// team the team server host:port.
    /// </summary>
    public class ServerConfig
    {
        public string res;
        public string game;
        public string account;
        public string team;

        private static Dictionary<string, ServerConfig> rows;

        /// <summary>All servers, in table order.</summary>
        public static Dictionary<string, ServerConfig> Get()
        {
            return ConfigManager.Rows(ref rows, "ServerConfig");
        }
    }
}
