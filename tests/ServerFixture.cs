using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Config.ConfigObj;
using UnityEngine;

namespace Tests
{
    /// <summary>
    /// The server stand-in, started in-process on free loopback ports for one test class; at the end
    /// the client's connections are closed, the server stopped and the ServerConfig rows put back.
    /// </summary>
    public class ServerFixture : IDisposable
    {
        public readonly GameServer Server = new GameServer(0, 0, 0).Start();
        readonly Dictionary<ServerConfig, string[]> rows = new Dictionary<ServerConfig, string[]>();

        /// <summary>Points every ServerConfig row at the server, so that the program's start uses it.</summary>
        public void PointServerConfig()
        {
            foreach (ServerConfig row in ServerConfig.Get().Values)
            {
                if (!rows.ContainsKey(row))
                    rows[row] = new[] { row.game, row.account, row.team };
                row.game = "127.0.0.1:" + Server.HttpPort;
                row.account = "http://" + row.game;
                row.team = "127.0.0.1:" + Server.TcpPort;
            }
        }

        public void Dispose()
        {
            foreach (KeyValuePair<ServerConfig, string[]> r in rows)
            {
                r.Key.game = r.Value[0];
                r.Key.account = r.Value[1];
                r.Key.team = r.Value[2];
            }
            NetManager.ClearAll();
            Server.Stop();
        }

        /// <summary>A new scene: the main-thread dispatcher comes again with its first use.</summary>
        public static void NewScene()
        {
            EngineLoop.Reset();
        }

        /// <summary>A new scene and the program's start (Driver) with player1 saved as the account of the server's row; true once logged in.</summary>
        public bool StartLoggedIn()
        {
            NewScene();
            PointServerConfig();
            ClearPrefs();
            LocalDataManager.Server = "server_1";
            LocalDataManager.PlayerAccount = "player1";
            LocalDataManager.PlayerPassword = "pw1";
            new GameObject("Driver").AddComponent<Driver>();
            return Until(() => LocalDataManager.ID == 1 && NetworkUpdater.LogoPassword.Length == 0);
        }

        static int dataFolders;

        /// <summary>The settings of a first start: the program gets a fresh, empty data folder (GAME_DATA_DIR), one a call under ./fresh-data, which the run's first call empties.</summary>
        public static void ClearPrefs()
        {
            string root = Path.GetFullPath("fresh-data");
            if (dataFolders++ == 0 && Directory.Exists(root))
                Directory.Delete(root, true);
            Environment.SetEnvironmentVariable("GAME_DATA_DIR", Path.Combine(root, dataFolders.ToString()));
        }

        /// <summary>Runs step (by default one frame) until cond holds; false after 10 s.</summary>
        public static bool Until(Func<bool> cond, Action step = null)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!cond())
            {
                if (sw.ElapsedMilliseconds > 10000)
                    return false;
                if (step != null)
                    step();
                else
                    EngineLoop.Frame();
                Thread.Sleep(5);
            }
            return true;
        }
    }
}
