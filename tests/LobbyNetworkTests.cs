using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityNetwork;
using usercmd;
using Xunit;

namespace Tests
{
    /// <summary>The lobby's network side, through NetworkUpdater, against the server stand-in started in-process.</summary>
    [Collection("Engine")]
    public class LobbyNetworkTests : IClassFixture<LobbyNetworkTests.Server>
    {
        public class Server : IDisposable
        {
            public readonly GameServer S = new GameServer(0, 0, 0).Start();

            public void Dispose()
            {
                NetManager.ClearAll();
                S.Stop();
            }
        }

        readonly GameServer server;

        public LobbyNetworkTests(Server fixture)
        {
            server = fixture.S;
            EngineLoop.Reset();
            new GameObject("Loom").AddComponent<Loom>();
            NetworkUpdater.AccountServer = NetworkUpdater.GameServerURL = "http://127.0.0.1:" + server.HttpPort;
        }

        /// <summary>Runs frames (and the two connections) until cond holds, for at most 5 s.</summary>
        static bool Until(Func<bool> cond)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!cond())
            {
                if (sw.ElapsedMilliseconds > 5000)
                    return false;
                EngineLoop.Frame();
                NetManager.instance.Update();
                NetManager.instanceTeam.UpdateByTeam();
                Thread.Sleep(5);
            }
            return true;
        }

        static Tuple<RetLoginMsg, RetErrorMsg> Login(string account, string password)
        {
            Tuple<RetLoginMsg, RetErrorMsg> got = null;
            NetworkUpdater.instance.HttpReqLogo((m, e) => got = Tuple.Create(m, e), account, password, 0, true);
            Assert.Equal(new[] { account, password }, new[] { NetworkUpdater.LogoAccount, NetworkUpdater.LogoPassword });
            Assert.True(Until(() => got != null));
            return got;
        }

        [Fact]
        public void LoginKeepsCredentialsAndSessionCookie()
        {
            HttpClient.SelfCookie.Remove("Cookie");
            lock (server.Lock)
                server.Store["profiles"]["1"]["Season"] = LitJson.JsonMapper.ToObject("{\"NewLevel\":3}");
            RetLoginMsg m = Login("player1", "pw1").Item1;
            Assert.Equal(new object[] { 1UL, "player1", false, "" }, new object[] { m.Id, m.Account, m.IsNewbie, m.Address });
            Assert.Equal(3u, m.Reward.NewLevel);
            string sid = HttpClient.SelfCookie["Cookie"];
            Assert.StartsWith("sid=", sid);
            Assert.Equal(1, (int)server.Store["sessions"][sid.Substring(4)]);

            Assert.Null(Login("player1", "pw1").Item1.Reward);
        }

        [Theory]
        [InlineData("player1", "wrong", GameServer.ErrWrongPassword)]
        [InlineData("bad name!", "pw", GameServer.ErrRenameAccount)]
        public void LoginErrors(string account, string password, uint code)
        {
            Tuple<RetLoginMsg, RetErrorMsg> got = Login(account, password);
            Assert.Null(got.Item1);
            Assert.Equal(code, got.Item2.RetCode);
        }

        [Fact]
        public void UnknownAccountIsMadeThenChecked()
        {
            RetLoginMsg m = Login("newcomer", "abc").Item1;
            Assert.True(m.IsNewbie);
            Assert.True(m.Id > 1);
            Assert.Equal(m.Id, Login("newcomer", "abc").Item1.Id);
            Assert.Equal(GameServer.ErrWrongPassword, Login("newcomer", "abd").Item2.RetCode);
        }

        [Fact]
        public void OneArgumentLoginMakesAGuestThenUsesTheSavedAccount()
        {
            LocalDataManager.PlayerAccount = string.Empty;
            Tuple<RetLoginMsg, RetErrorMsg> got = null;
            Action<RetLoginMsg, RetErrorMsg> cb = (m, e) => got = Tuple.Create(m, e);
            NetworkUpdater.instance.HttpReqLogo(cb);
            Assert.Equal(32, NetworkUpdater.LogoPassword.Length);
            Assert.True(Until(() => got != null));
            Assert.StartsWith("guest", got.Item1.Account);

            ulong id = got.Item1.Id;
            LocalDataManager.PlayerAccount = got.Item1.Account;
            LocalDataManager.PlayerPassword = NetworkUpdater.LogoPassword;
            got = null;
            NetworkUpdater.instance.HttpReqLogo(cb);
            Assert.True(Until(() => got != null));
            Assert.Equal(id, got.Item1.Id);

            LocalDataManager.PlayerPassword = "stale";
            got = null;
            NetworkUpdater.instance.HttpReqLogo(cb);
            Assert.True(Until(() => got != null));
            Assert.Equal(GameServer.ErrWrongPassword, got.Item2.RetCode);
        }

        [Fact]
        public void RefreshSeverUrlPointsAtServerConfigRow()
        {
            Config.ConfigObj.ServerConfig row = Config.ConfigObj.ServerConfig.Get()["server_2"];
            NetworkUpdater.RefreshSeverUrl("server_2");
            Assert.Equal(new[] { row.account, "http://" + row.game, row.team },
                new[] { NetworkUpdater.AccountServer, NetworkUpdater.GameServerURL, NetworkUpdater.TeamServer });
            NetworkUpdater.RefreshSeverUrl("no_such_server");
            Assert.Equal(row.account, NetworkUpdater.AccountServer);
        }

        [Fact]
        public void PushNoticesQueueInOrder()
        {
            UINetData.PushList.Clear();
            NetworkUpdater.OnRetPushMsgCmd(new RetPushMsgCmd { MsgType = 1 });
            NetworkUpdater.OnRetPushMsgCmd(new RetPushMsgCmd { MsgType = 2 });
            Assert.Equal(new uint[] { 1, 2 }, UINetData.PushList.Select(p => p.MsgType));
            UINetData.PushList.Clear();
        }

        [Fact]
        public void TeamServerActionIsKeptAndRunAfterConnectingThenNoticesArrive()
        {
            Login("player1", "pw1");
            UINetData.PushList.Clear();
            NetManager.instanceTeam.Disconnect(true);
            int ran = 0;
            Assert.False(NetworkUpdater.instance.IsTeamServerConnectd(() => ran++));
            Assert.True(Until(() => ran == 1));
            Assert.True(NetManager.instanceTeam.isConnectedLoginOK);
            Assert.True(NetworkUpdater.instance.IsTeamServerConnectd(() => ran++));
            Assert.Equal(1, ran);
            Assert.True(Until(() => UINetData.PushList.Count == 1));
            Assert.Equal("player2", UINetData.PushList.Dequeue().NComm.Name);
            NetManager.instanceTeam.Disconnect(true);
        }

        [Fact]
        public void DelayCheckAnswersOne()
        {
            WWW www = new WWW(NetworkUpdater.GetCheckDelayURL("127.0.0.1:" + server.HttpPort));
            Assert.True(Until(() => www.isDone));
            Assert.Equal("1", www.text);
        }
    }
}
