using System;
using UnityEngine;
using UnityNetwork;
using usercmd;
using Xunit;

namespace Tests
{
    /// <summary>The lobby's network side, through NetworkUpdater, against the server stand-in started in-process.</summary>
    [Collection("Engine")]
    public class LobbyNetworkTests : IClassFixture<ServerFixture>
    {
        public LobbyNetworkTests(ServerFixture fixture)
        {
            ServerFixture.NewScene();
            NetworkUpdater.AccountServer = NetworkUpdater.GameServerURL = "http://127.0.0.1:" + fixture.Server.HttpPort;
        }

        /// <summary>Runs frames and the two connections until cond holds.</summary>
        static bool Until(Func<bool> cond)
        {
            return ServerFixture.Until(cond, () =>
            {
                EngineLoop.Frame();
                NetManager.instance.Update();
                NetManager.instanceTeam.UpdateByTeam();
            });
        }

        /// <summary>HttpReqLogo's reply.</summary>
        static RetLoginMsg Login(string account = null, string password = null)
        {
            RetLoginMsg got = null;
            NetworkUpdater.instance.HttpReqLogo((m, e) => got = m, account, password);
            Assert.True(Until(() => got != null));
            return got;
        }

        [Fact]
        public void LoginSendsTheAccountAndKeepsTheSessionCookie()
        {
            HttpClient.SelfCookie.Remove("Cookie");
            RetLoginMsg m = Login("player1", "pw1");
            Assert.Equal(new[] { "player1", "pw1" }, new[] { NetworkUpdater.LogoAccount, NetworkUpdater.LogoPassword });
            Assert.Equal(new object[] { 1UL, "player1" }, new object[] { m.Id, m.Account });
            Assert.StartsWith("sid=", HttpClient.SelfCookie["Cookie"]);
        }

        [Fact]
        public void OneArgumentLoginMakesAGuestThenUsesTheSavedAccount()
        {
            LocalDataManager.PlayerAccount = string.Empty;
            RetLoginMsg guest = Login();
            Assert.Equal(32, NetworkUpdater.LogoPassword.Length);
            Assert.StartsWith("guest", guest.Account);

            LocalDataManager.PlayerAccount = guest.Account;
            LocalDataManager.PlayerPassword = NetworkUpdater.LogoPassword;
            Assert.Equal(guest.Id, Login().Id);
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

            // A reconnect: the old connection's receive thread leaves the new one open.
            NetworkUpdater.instance.ConnectTeamSever(() => ran++);
            Assert.True(Until(() => ran == 2));
            System.Threading.Thread.Sleep(500);
            Assert.True(NetManager.instanceTeam.isConnectedLoginOK);
            NetManager.instanceTeam.Disconnect(true);
        }
    }
}
