/*
 * Drives the lobby end to end. The constructor resets the scene, saved prefs, both network
 * connections and login state; each test then starts the program through Host, sends it text
 * commands (type, click, submit, select, frames, wait) and polls with Until until the UI or the
 * saved data reaches the expected state. Replies come from the shared GameServer fixture, whose
 * Store and HttpHandlers some tests change under server.Lock and then put back. The log callback
 * collects every logged line into log and each exception into faults, and Dispose fails the test
 * if any were logged. Some tests call LocalDataManager, PlayerBase and PlayerHandle directly,
 * without starting the program.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Config.ConfigObj;
using UnityEngine;
using UnityNetwork;
using usercmd;
using Xunit;
using static Tests.ServerFixture;

namespace Tests
{
    /// <summary>The lobby as the user sees it, through the host in-process, against the server stand-in in-process.</summary>
    [Collection("Engine")]
    public class LobbyTests : IClassFixture<ServerFixture>, IDisposable
    {
        /// <summary>
        /// Shared by every test in the class through IClassFixture, so a change a test makes to its
        /// Store or handlers is seen by the tests that run after it.
        /// </summary>
        readonly GameServer server;
        /// <summary>
        /// Output the host writes goes into a StringWriter that nothing reads.
        /// </summary>
        readonly Host host = new Host(new StringWriter());
        readonly List<string> log = new List<string>();
        /// <summary>The exceptions the program's code threw, as logged.</summary>
        readonly List<string> faults = new List<string>();

        /// <summary>
        /// The reset steps run before PointServerConfig and before the log callback is registered.
        /// The order matters because each test must begin logged out, with no room and a new HTTP
        /// session.
        /// </summary>
        public LobbyTests(ServerFixture fixture)
        {
            server = fixture.Server;
            // The requests block pool threads; the start object's Loom sizes the pool the same way.
            ThreadPool.SetMinThreads(10, 10);
            NewScene();
            ClearPrefs();
            // Both the game and the team connections are dropped. Otherwise isConnectedLoginOK
            // could already be true from an earlier test, and the Until checks on it would pass at
            // once.
            NetManager.instance.Disconnect(true);
            NetManager.instanceTeam.Disconnect(true);
            // Without the saved cookie, the first request opens a new server session.
            HttpClient.SelfCookie.Remove("Cookie");
            // Tests detect entering a room by this becoming non-null again.
            PlayerManager.instance = null;
            // Makes the next Start Game behave as a first game, which
            // StartGameChecksNameGuidesFirstGameAndLogsInOrRelives expects when it lands on the
            // guide panel.
            LocalDataManager.NetFirstGame = true;
            UINetData.Instance.ReLogin();
            fixture.PointServerConfig();
#pragma warning disable 618
            // Registered here as well, so that tests which never call Start still record their
            // faults.
            Application.RegisterLogCallback(Catch);
#pragma warning restore 618
        }

        public void Dispose()
        {
            // Failing here fails any test that logged an exception, even when all its asserts
            // passed; the message lists each exception with its stack.
            Assert.True(faults.Count == 0, string.Join("\n", faults));
        }

        /// <summary>
        /// Appends under lock(log), so that log calls arriving at the same time don't interleave
        /// their list writes.
        /// </summary>
        void Catch(string text, string stack, LogType type)
        {
            lock (log)
            {
                log.Add(text);
                if (type == LogType.Exception)
                    faults.Add(text + "\n" + stack);
            }
        }

        /// <summary>Starts the program (Driver: the lobby opens) and catches its log.</summary>
        void Start()
        {
#pragma warning disable 618
            host.Start();
            // This API keeps one handler at a time, so registering after host.Start puts Catch
            // back in place if startup set its own handler.
            Application.RegisterLogCallback(Catch);
#pragma warning restore 618
        }

        /// <summary>
        /// Executes each line in order through the host, one after another.
        /// </summary>
        void Run(params string[] lines)
        {
            foreach (string line in lines)
                host.Execute(line);
        }

        /// <summary>
        /// Paths in the tests are relative to "UI Root/". Text and Sprite read the label text or
        /// sprite name of the object found there.
        /// </summary>
        static GameObject Find(string path) { return Host.Find("UI Root/" + path); }
        static string Text(string path) { return Find(path).GetComponent<UILabel>().text; }
        static string Sprite(string path) { return Find(path).GetComponent<UISprite>().spriteName; }
        /// <summary>
        /// Input and Servers are looked up again on each access, so they follow the new objects
        /// after NewScene and a second Start.
        /// </summary>
        static UIInput Input { get { return Find("GameName/NameInput").GetComponent<UIInput>(); } }
        static UIPopupList Servers { get { return Find("GameName/ServerList").GetComponent<UIPopupList>(); } }
        static BaseGameNameUIPanel Lobby { get { return BaseGameNameUIPanel.instance; } }

        /// <summary>The texts of the short messages on screen.</summary>
        static List<string> Popped()
        {
            // Takes only the direct children of the UI root named PopMessageUIItem, in sibling
            // order, so list asserts also check the order the messages appear in.
            return UICenter.instance.Root.Cast<Transform>().Where(t => t.name == "PopMessageUIItem")
                .Select(t => t.GetComponentInChildren<UILabel>().text).ToList();
        }

        static List<Transform> Pushes()
        {
            // Only active children count, so the counts reflect the notices actually on screen.
            return Find("GameName/Push").transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).ToList();
        }

        /// <summary>A returning player (saved name, server and account) starts the program, which logs in as player1.</summary>
        void StartLoggedIn()
        {
            PlayerPrefs.SetString("PlayerName", "Tester");
            PlayerPrefs.SetString("Server", "server_1");
            PlayerPrefs.SetString("PlayerAccount", "player1");
            PlayerPrefs.SetString("Password", "pw1");
            Start();
            // Waits both for the corp info from the login details and for the team server login,
            // so the test body starts fully logged in.
            Assert.True(Until(() => UINetData.Instance.SelfCorpInfo != null && NetManager.instanceTeam.isConnectedLoginOK));
        }

        static RetPushMsgCmd Notice(uint type, uint ctype, uint count)
        {
            // Builds a notice with an empty Name. For example, Notice(2, 1, 1) is shown as "1 new
            // likes" in the lobby test.
            return new RetPushMsgCmd { MsgType = type, NComm = new RetPushMsgCmd.NewbieComm { CType = ctype, Flowers = count, Name = "" } };
        }

        [Fact]
        public void LobbyOpensWithSavedNameFirstServerNoticesThenPing()
        {
            PlayerPrefs.SetString("PlayerName", "Tester");
            // Six notices are queued before the lobby opens, one more than the five slots shown.
            for (uint i = 1; i <= 6; i++)
                NetworkUpdater.OnRetPushMsgCmd(Notice(2, 1, i));
            Start();
            Assert.Equal("Tester", Input.value);
            Assert.Equal("Local Server 1", Servers.value);
            Assert.Contains(log, l => l.StartsWith("GameStep:7"));

            // None are shown after 14 frames. After 3 more (17 in all) five are shown, and one
            // notice is left in PushList.
            Run("frames 14");
            Assert.Empty(Pushes());
            Run("frames 3");
            Assert.Equal(5, Pushes().Count);
            Assert.Single(UINetData.PushList);
            Assert.Equal("1 new likes", Pushes()[0].GetComponentInChildren<UILabel>().text);
            Run("frames 17");
            // After 17 more frames the slots sit 51 apart from the top: 175, 124, 73, 22 and -29,
            // all at x = -510.
            Assert.Equal(new[] { 175f, 124f, 73f, 22f, -29f }, Pushes().Select(t => t.localPosition.y));
            Assert.All(Pushes(), t => Assert.Equal(-510f, t.localPosition.x));

            // A click closes a notice and the sixth comes into its slot.
            UICamera.Click(Pushes()[0].gameObject);
            // Sorted top to bottom by y, the first characters show the sixth notice in the top
            // slot the first one left. Everything queued is now on screen, so PushList is empty.
            Assert.Equal(new[] { "6", "2", "3", "4", "5" }, Pushes().OrderBy(t => -t.localPosition.y).Select(t => t.GetComponentInChildren<UILabel>().text.Substring(0, 1)));
            Assert.Empty(UINetData.PushList);

            // No saved server: the ping marks each row and the first that answers is saved and logged in.
            Assert.True(Until(() => Servers.items.All(s => s.Contains("MS("))));
            // Each row shows the server name, a green or yellow colour tag, a dot, the time in ms
            // and Fast or Normal.
            Assert.All(Servers.items, s => Assert.Matches(@"^Local Server \d\[(00FF00|FFFF00)\]●\[-\]\d+MS\((Fast|Normal)\)$", s));
            Assert.Equal(Servers.items[0], Servers.value);
            // With no saved server, the first row is selected and saved; logging in on it creates
            // a guest account.
            Assert.Equal("server_1", LocalDataManager.Server);
            Assert.True(Until(() => LocalDataManager.ID != 0));
            Assert.StartsWith("guest", LocalDataManager.PlayerAccount);
            // The lobby asks again for the new account's details: the player shows in the first session.
            Assert.True(Until(() => Find("GameName/PlayerInfo").activeSelf));
            Assert.Equal(LocalDataManager.PlayerAccount, Text("GameName/PlayerInfo/NameRoot/PlayerNameItem/Name"));
            // A new account shows level "Seed 0".
            Assert.Equal("Seed 0", Text("GameName/PlayerInfo/Level/Label"));
        }

        [Fact]
        public void LoginStoresAccountConnectsTeamAndShowsSeasonReward()
        {
            // Adds a season record to profile 1. It appears as the reward panel at 259: OldLevel 8
            // shows as Forest, NewLevel 7 as Grove, and EMoney 10 as "reward 10".
            lock (server.Lock)
                server.Store["profiles"]["1"]["Season"] = JsonMapperSeason();
            // Saved chat history is split at the newline into two entries (asserted at 255).
            PlayerPrefs.SetString("Chat1", "hi\nthere");
            // Saved as another player: the lobby is shown again for player1 and the details (with the notices) come once.
            PlayerPrefs.SetString("ID", "5");
            int stats = 0;
            Func<HttpCall, object> stat = server.HttpHandlers[MessageData.ReqRelationStat];
            // Wraps the handler to count the relation stat requests. Interlocked is used because
            // the handler runs on request threads, not on the test's thread.
            server.HttpHandlers[MessageData.ReqRelationStat] = c => { Interlocked.Increment(ref stats); return stat(c); };
            StartLoggedIn();
            Assert.Equal(new object[] { 1UL, "player1", "pw1" }, new object[] { LocalDataManager.ID, LocalDataManager.PlayerAccount, LocalDataManager.PlayerPassword });
            // Each saved account is listed as "id,account,password".
            Assert.Equal(new[] { "1,player1,pw1" }, LocalDataManager.GetAccountList());
            // The password kept for the login request is emptied once the login succeeds.
            Assert.Equal(string.Empty, NetworkUpdater.LogoPassword);
            Assert.Equal(7UL, UINetData.Instance.SelfCorpInfo.CorpId);
            Assert.Equal(new[] { "hi", "there" }, Singleton<chatspace.ChatData>.Instance.History);
            Assert.True(Until(() => UINetData.Instance.WidgetShop != null && UINetData.Instance.SnsInfo != null));
            Assert.Equal("Buddy", UINetData.Instance.RemarkDic[2]);
            Assert.True(Find("SeaconRewoardPanel").activeSelf);
            Assert.Equal("Season over: Forest -> Grove, reward 10", Text("SeaconRewoardPanel/Text"));
            Run("click UI Root/SeaconRewoardPanel/CloseButton");
            Assert.False(Find("SeaconRewoardPanel").activeSelf);

            // The lobby shows the player from the detail info.
            Assert.True(Until(() => Find("GameName/PlayerInfo").activeSelf));
            Assert.Equal("player1", Text("GameName/PlayerInfo/NameRoot/PlayerNameItem/Name"));
            Assert.Equal("Icon_2", Sprite("GameName/PlayerInfo/NameRoot/PlayerNameItem/Icon"));
            Assert.Equal("Leaf 350", Text("GameName/PlayerInfo/Level/Label"));
            // Waits a second for any late requests before restoring the handler, then expects
            // exactly one stat request, despite the saved ID 5 differing from the logged-in ID 1.
            Run("wait 1");
            server.HttpHandlers[MessageData.ReqRelationStat] = stat;
            Assert.Equal(1, stats);

            // Another account drops the cached data of the first.
            UINetData.Instance.RelationStat = new RetRelationStat();
            NetworkUpdater.instance.HttpReqLogo(PlayerHandle.Instance.OnRecordIDAndAccount, "second", "pw2");
            Assert.True(Until(() => LocalDataManager.ID != 1));
            Assert.Null(UINetData.Instance.RelationStat);
            // The first account stays in the list next to the second one.
            Assert.Equal(2, LocalDataManager.GetAccountList().Length);
        }

        static LitJson.JsonData JsonMapperSeason()
        {
            // Parsed into a LitJson object so it can be stored the same way as the other Store
            // entries.
            return LitJson.JsonMapper.ToObject("{\"OldLevel\": 8, \"NewLevel\": 7, \"EMoney\": 10}");
        }

        [Fact]
        public void LoginReplyWithATeamAddressConnectsThereWithItsKey()
        {
            // Without the address request, only the address and key of the login reply can connect.
            // The login reply names them as the address request would answer the new session.
            Func<HttpCall, object> ask = server.HttpHandlers[MessageData.ReqTeamAddr], login = server.HttpHandlers[MessageData.ReqLogin];
            // Removed so that the team address request has no handler. The team connection then
            // has only the login reply to go on.
            server.HttpHandlers.Remove(MessageData.ReqTeamAddr);
            server.HttpHandlers[MessageData.ReqLogin] = c =>
            {
                RetLoginMsg ret = (RetLoginMsg)login(c);
                // Copies the new session's cookie into the call, so the address handler answers
                // for the session this login just opened.
                c.Headers["Cookie"] = c.ReplyHeaders["Set-Cookie"];
                RetTeamAddr addr = (RetTeamAddr)ask(c);
                ret.Address = addr.Address;
                ret.Key = addr.Key;
                return ret;
            };
            // The finally block puts both handlers back even if the login times out, since later
            // tests share the server.
            try
            {
                StartLoggedIn();
            }
            finally
            {
                server.HttpHandlers[MessageData.ReqTeamAddr] = ask;
                server.HttpHandlers[MessageData.ReqLogin] = login;
            }
        }

        [Fact]
        public void LoginErrorElevenAsksForAnotherAccountNameOtherErrorsChangeNothing()
        {
            // A saved account name that the server refuses with error 11, per the test name and
            // the asserts below.
            PlayerPrefs.SetString("PlayerAccount", "bad name!");
            PlayerPrefs.SetString("Password", "pw");
            Start();
            NetworkUpdater.instance.HttpReqLogo(PlayerHandle.Instance.OnRecordIDAndAccount, "player1", "wrong");
            // The first server that answers the ping logs in with the saved account.
            Assert.True(Until(() => UICenter.instance.CurUIPopPanel == UIPopPanelType.ChangeName));
            // The refused login saves no ID.
            Assert.Equal(0UL, LocalDataManager.ID);
            Assert.Equal(ChangeNamePopPanel.ChangeType.ChangeAccount, ChangeNamePopPanel.type);
            Assert.Equal("Your account name must be changed", Text("ChangeName/Title"));
            // The close button is hidden, so the popup can't be dismissed without choosing a new
            // account name.
            Assert.False(Find("ChangeName/CloseButton").activeSelf);

            // Already open: a second error 11 leaves it as it is.
            ChangeNamePopPanel.ForceOpen = false;
            PlayerHandle.Instance.OnRecordIDAndAccount(null, new RetErrorMsg { RetCode = 11 });
            Assert.False(ChangeNamePopPanel.ForceOpen);

            // A taken name is refused; a free one is saved and logs in.
            Run("type UI Root/ChangeName/Input player1", "click UI Root/ChangeName/OKButton");
            // A name that exists already is refused with a short message, and the popup stays
            // open.
            Assert.True(Until(() => Popped().Contains("This account name is taken.")));
            Run("type UI Root/ChangeName/Input renamed1", "click UI Root/ChangeName/OKButton");
            Assert.True(Until(() => LocalDataManager.ID != 0));
            // After the accepted rename, the new name is saved in prefs and the popup is closed.
            Assert.Equal(new object[] { "renamed1", UIPopPanelType.None, false }, new object[] { PlayerPrefs.GetString("PlayerAccount"), UICenter.instance.CurUIPopPanel, Find("ChangeName").activeSelf });
        }

        [Fact]
        public void UnsafeAccountNameIsRenamedOnTheServer()
        {
            PlayerPrefs.SetString("Server", "server_1");
            PlayerPrefs.SetString("PlayerAccount", "admin_7");
            PlayerPrefs.SetString("Password", "pw7");
            Start();
            // The popup asking for a new account name opens straight after Start and shows the
            // saved account.
            Assert.Equal("admin_7", Text("QuickModifyUserNamePopPanel/Account"));
            Assert.True(Until(() => LocalDataManager.ID != 0));
            // Kept to check afterwards that the rename keeps the same player ID on the server.
            ulong id = LocalDataManager.ID;
            // Bound to Facebook first: the server keeps only the MD5 of the new password.
            Run("call FacebookSDKTool.LoginFacebook BindFB", "send Driver SetFBUserInfo fb7|token7");
            Assert.True(Until(() => LocalDataManager.isFirstPassword(LocalDataManager.PlayerPassword)));
            Run("type UI Root/QuickModifyUserNamePopPanel/Input safe_7", "click UI Root/QuickModifyUserNamePopPanel/OKButton");
            Assert.True(Until(() => !Find("QuickModifyUserNamePopPanel").activeSelf && LocalDataManager.PlayerAccount == "safe_7"));
            Assert.True(Until(() => UINetData.Instance.SelfPlayerDetailInfo != null && UINetData.Instance.SelfPlayerDetailInfo.Account == "safe_7"));
            // The new account's rank row follows the rename.
            lock (server.Lock)
                Assert.Equal(new object[] { false, id, "safe_7" }, new object[] { server.Store["accounts"].Keys.Contains("admin_7"),
                    ulong.Parse(server.Store["accounts"]["safe_7"]["Id"].ToString()), (string)server.Store["players"][id.ToString()]["Account"] });
        }

        [Fact]
        public void NameIsTrimmedCheckedCutAndSaved()
        {
            PlayerPrefs.SetString("PlayerName", "Tester");
            Start();
            // Leading and trailing spaces are trimmed before the name is shown and saved.
            Run("type UI Root/GameName/NameInput   Bob  ", "submit UI Root/GameName/NameInput");
            Assert.Equal(new[] { "Bob", "Bob" }, new[] { Input.value, LocalDataManager.PlayerName });
            // A refused name leaves the saved name as it was.
            Run("type UI Root/GameName/NameInput Admin99", "submit UI Root/GameName/NameInput");
            Assert.Equal("Bob", LocalDataManager.PlayerName);
            // A name of 17 letters is cut to its first 14.
            Run("type UI Root/GameName/NameInput ABCDEFGHIJKLMNOPQ", "submit UI Root/GameName/NameInput");
            Assert.Equal(new[] { "ABCDEFGHIJKLMN", "ABCDEFGHIJKLMN" }, new[] { Input.value, LocalDataManager.PlayerName });
            Run("click UI Root/GameName/NameInput/RandomButton");
            // A random name is made of one word from each of two sets.
            Assert.Matches("^(Happy|Swift|Brave|Big|Tiny)(Ball|Star|Fish|Bubble|Comet)$", Input.value);

            // The key name of an avatar lights the skin button, which opens the skin popup.
            Run("type UI Root/GameName/NameInput Dragon");
            // The avatar key name "Dragon" lights the button and selects icon 1.
            Assert.Equal("bg_yuanlv", Sprite("GameName/NameInput/KeyNameButton"));
            Assert.Equal(1, KeySkinUIPanel.IconID);
            Run("click UI Root/GameName/NameInput/KeyNameButton");
            Assert.True(Until(() => UICenter.instance.CurUIPopPanel == UIPopPanelType.KeyNameSkinPop));
            Assert.Equal("Dragon", Text("KeyNameSkinPop/Title"));
            Run("type UI Root/GameName/NameInput Nobody");
            // A name that is no key name hides the button.
            Assert.False(Find("GameName/NameInput/KeyNameButton").activeSelf);

            // The next start shows the last name saved.
            NewScene();
            Start();
            Assert.Equal("ABCDEFGHIJKLMN", Input.value);
        }

        [Fact]
        public void StartGameChecksNameGuidesFirstGameAndLogsInOrRelives()
        {
            Start();
            // A blank name (only spaces) is refused first, then a name with a blocked word.
            Run("type UI Root/GameName/NameInput    ", "click UI Root/GameName/StartButton",
                "type UI Root/GameName/NameInput xadminx", "click UI Root/GameName/StartButton");
            // Each refusal shows its own message, in the order of the clicks.
            Assert.Equal(new[] { "Please enter a name.", "This name is not allowed." }, Popped());
            // The word check returns before the step report; a blank name is reported.
            Assert.Single(log.Where(l => l.StartsWith("GameStep:9")));

            // With NetFirstGame set by the constructor, an accepted name opens the new player
            // guide rather than logging in to a room.
            Run("type UI Root/GameName/NameInput Newbie", "click UI Root/GameName/StartButton");
            Assert.Equal(UIPanelType.NewGuidePanel, UICenter.instance.CurUIPanel);
            Assert.Equal("Newbie", Text("NewGuidePanel/Name"));
            Assert.False(Find("GameName").activeSelf);
        }

        [Fact]
        public void StartGameInFreeRoomThenRelivesUnderNewName()
        {
            StartLoggedIn();
            Run("type UI Root/GameName/NameInput Tester2", "click UI Root/GameName/StartButton");
            // A room exists once PlayerManager.instance is set; the Free room type is asserted
            // next.
            Assert.True(Until(() => PlayerManager.instance != null));
            PlayerManager room = PlayerManager.instance;
            Assert.Equal(RoomType.Free, room.curRoomType);
            // In the room already: the new name comes back to life there, with no new login.
            Run("type UI Root/GameName/NameInput Tester3", "click UI Root/GameName/StartButton", "wait 0.3");
            // The same room object and a live connection show that no new login happened; the name
            // still changes, and a second step report is logged.
            Assert.Same(room, PlayerManager.instance);
            Assert.True(NetManager.instance.isConnected);
            Assert.Equal("Tester3", LocalDataManager.PlayerName);
            Assert.Equal(2, log.Count(l => l.StartsWith("GameStep:9")));
        }

        [Fact]
        public void ServerChangeSavesLogsInAndFollowsTheServerRes()
        {
            PlayerPrefs.SetString("PlayerName", "Tester");
            // A saved server_2 is selected again in the list when the program starts.
            PlayerPrefs.SetString("Server", "server_2");
            Start();
            Assert.Equal("Local Server 2", Servers.value);
            // Selecting the first row saves server_1 and logs in there.
            Run("select UI Root/GameName/ServerList " + Servers.items[0]);
            Assert.Equal("server_1", LocalDataManager.Server);
            // On server_1, both mode buttons show the lit sprite and the chat is shown.
            Assert.Equal(new[] { "bg_yuanlv", "bg_yuanlv" }, new[] { Sprite("GameName/Buttons/InviteButton"), Sprite("GameName/Buttons/FlashButton") });
            Assert.True(Find("GameCenterPanel/Chat").activeSelf);
            Assert.True(Until(() => LocalDataManager.ID != 0));

            Run("select UI Root/GameName/ServerList " + Servers.items[1]);
            Assert.Equal("server_2", LocalDataManager.Server);
            // On server_2, both buttons show the greyed sprite and the chat is hidden; clicking
            // them only brings up messages.
            Assert.Equal(new[] { "bg_yuanlvg", "bg_yuanlvg" }, new[] { Sprite("GameName/Buttons/InviteButton"), Sprite("GameName/Buttons/FlashButton") });
            Assert.False(Find("GameCenterPanel/Chat").activeSelf);
            Run("click UI Root/GameName/Buttons/FlashButton", "click UI Root/GameName/Buttons/InviteButton");
            Assert.Equal(new[] { "Flash mode is not open on this server.", "Team mode is not open on this server." }, Popped());
        }

        [Fact]
        public void LobbyButtonsOpenTheirPanels()
        {
            StartLoggedIn();
            Run("click UI Root/GameName/Buttons/RelationButton");
            Assert.True(Until(() => UICenter.instance.CurUIPanel == UIPanelType.Relation));
            // The relation list shows each row as "rank. number,name".
            Assert.Equal("1. 1700000000,player2\n2. 1700000100,player3", Text("Relation/List"));

            // The notices were seen: the lobby's stat request on its return queues none again.
            UINetData.PushList.Clear();
            UINetData.Instance.RelationStat = null;
            Run("click UI Root/Relation/BackButton");
            Assert.True(Until(() => UINetData.Instance.RelationStat != null));
            Assert.Empty(UINetData.PushList);
            Run("click UI Root/GameName/Buttons/RankButton");
            Assert.True(Until(() => UICenter.instance.CurUIPanel == UIPanelType.Rank));
            // The rank panel opens on the level page.
            Assert.Equal(RankPanel.LevelPage, RankPanel.Instance.Page);

            Run("click UI Root/Rank/BackButton");
            Run("click UI Root/GameName/Buttons/ShopButton");
            // The shop opens on tab "1".
            Assert.Equal(new[] { "ShopUIPanel", "1" }, new[] { UICenter.instance.CurUIPanel.ToString(), Text("ShopUIPanel/Tab") });

            Run("click UI Root/ShopUIPanel/BackButton");
            Assert.Equal(UIPanelType.GameName, UICenter.instance.CurUIPanel);
            Run("click UI Root/GameName/Buttons/ClanButton");
            // The clan panel shows corp 7 from the login details.
            Assert.Equal("7", Text("ZhanDuiMainPanel/CorpId"));
            Run("click UI Root/GameName/PlayerInfo");
            Assert.Equal(UIPopPanelType.lt_zhuyebt, UICenter.instance.CurUIPopPanel);
            Assert.Equal("1", Text("lt_zhuyebt/Id"));
            // The personal page fills its counts from a stat reply that comes later, hence the
            // wait.
            Assert.True(Until(() => Text("lt_zhuyebt/Stat") == "Following 2  Fans 2  Stars 0"));
        }

        [Fact]
        public void RequestShowsWaitingUntilItsReplyAndAServerDownBringsTheReconnectBox()
        {
            StartLoggedIn();
            // Waits for the login's requests to finish, so the indicator is down before the click.
            Assert.True(Until(() => !UICenter.instance.Waiting.activeSelf));
            // Clicked directly, so the indicator can be checked at once, before the reply arrives.
            UICamera.Click(Find("GameName/Buttons/RelationButton"));
            Assert.True(UICenter.instance.Waiting.activeSelf);
            Assert.True(Until(() => UICenter.instance.CurUIPanel == UIPanelType.Relation && !UICenter.instance.Waiting.activeSelf));

            Run("click UI Root/Relation/BackButton");
            // Binds a free port and closes it again, so the URL names a local port with nothing
            // listening. The next request then fails and brings up the reconnect box.
            var down = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            down.Start();
            NetworkUpdater.GameServerURL = "http://" + down.LocalEndpoint;
            down.Stop();
            Run("click UI Root/GameName/Buttons/RelationButton");
            Assert.True(Until(() => MessageBoxUIPanel.instance != null && MessageBoxUIPanel.instance.gameObject.activeSelf));
            Assert.Equal(LanguageManager.GetLanguage("reconnect_net"), MessageBoxUIPanel.instance.TextLabel.text);
            // The waiting indicator is taken down when the request fails.
            Assert.False(UICenter.instance.Waiting.activeSelf);
        }

        [Fact]
        public void FlashModeChecksLevelThenTicket()
        {
            StartLoggedIn();
            Run("click UI Root/GameName/Buttons/FlashButton");
            // Player 1's level is too low at first, so the button only shows a message.
            Assert.Equal(new[] { "Reach Branch to unlock Flash mode." }, Popped());

            // Raising MaxLevel to 5 unlocks the mode, and the start popup then shows 2 tickets and
            // code 0.
            UINetData.Instance.SelfPlayerDetailInfo.MaxLevel = 5;
            Run("click UI Root/GameName/Buttons/FlashButton");
            Assert.True(Until(() => UICenter.instance.CurUIPopPanel == UIPopPanelType.FlashStart));
            Assert.Equal(new[] { "2", "0" }, new[] { UINetData.Instance.TicketCount.ToString(), Text("FlashStart/Code") });

            lock (server.Lock)
                server.Store["profiles"]["1"]["Tickets"]["OpenTime"] = 3725;
            Run("click UI Root/GameName/Buttons/FlashButton");
            Assert.True(Until(() => Popped().Contains("Flash mode opens at 01:02:05.")));

            lock (server.Lock)
                server.Store["profiles"]["1"]["Tickets"]["Playing"] = true;
            Run("click UI Root/GameName/Buttons/FlashButton");
            Assert.True(Until(() => PlayerManager.instance != null));
            Assert.Equal(RoomType.Flash, PlayerManager.instance.curRoomType);
            lock (server.Lock)
            {
                server.Store["profiles"]["1"]["Tickets"]["OpenTime"] = 0;
                server.Store["profiles"]["1"]["Tickets"]["Playing"] = false;
            }
        }

        [Fact]
        public void InviteAndCreateRoomFollowTheTeamServer()
        {
            StartLoggedIn();
            // The invite popup's type follows this static field, which is set before each click.
            InvidedPanel.curInvideType = InvideType.Team;
            Run("click UI Root/GameName/Buttons/InviteButton");
            Assert.True(Until(() => UICenter.instance.CurUIPopPanel == UIPopPanelType.InvidedPanel));
            Assert.Equal("Team", Text("InvidedPanel/Type"));

            // Opening None closes the current popup, so the next Until waits for a fresh one.
            UICenter.instance.OpenPopPanel(UIPopPanelType.None);
            InvidedPanel.curInvideType = InvideType.Corp;
            Run("click UI Root/GameName/Buttons/InviteButton");
            Assert.True(Until(() => UICenter.instance.CurUIPopPanel == UIPopPanelType.InvidedPanel));
            Assert.Equal("Corp", Text("InvidedPanel/Type"));

            lock (server.Lock)
                server.Store["teamServer"]["OpenTime"] = 3600;
            InvidedPanel.curInvideType = InvideType.Team;
            Run("click UI Root/GameName/Buttons/InviteButton");
            Assert.True(Until(() => Popped().Any(p => p.StartsWith("Team battles open at 0"))));
            lock (server.Lock)
                server.Store["teamServer"]["OpenTime"] = 0;

            // The name typed before creating a room is saved as the player name.
            Run("type UI Root/GameName/NameInput Roomer", "click UI Root/GameName/Buttons/CreateRoomButton");
            Assert.Equal("Roomer", LocalDataManager.PlayerName);
            // With the team connection dropped, Create Room first shows a connecting message and
            // then connects again.
            NetManager.instanceTeam.Disconnect(true);
            Run("click UI Root/GameName/Buttons/CreateRoomButton");
            Assert.Contains("Connecting to the team server...", Popped());
            Assert.True(Until(() => NetManager.instanceTeam.isConnectedLoginOK));

            // A reconnect: the old connection's receive thread leaves the new one open.
            int ran = 0;
            NetworkUpdater.instance.ConnectTeamSever(() => ran++);
            Assert.True(Until(() => ran == 1));
            // Gives the previous connection's receive thread time to end, so a close on its way
            // out would show as the new connection dropping.
            System.Threading.Thread.Sleep(500);
            Assert.True(NetManager.instanceTeam.isConnectedLoginOK);
        }

        [Fact]
        public void SocialRepliesAreStoredAndShown()
        {
            PlayerPrefs.SetString("PlayerName", "Tester");
            Start();
            UINetData.PushList.Clear();
            // The first stat sets the count from 10 to 2, so the reply replaces the value rather
            // than adding to it.
            LocalDataManager.AttentionNum = 10;
            RetRelationStat stat = new RetRelationStat { FollowAddNum = 1, FansAddNum = 2, BlackAddNum = 3, BansAddNum = 4,
                SnsMsg = new SnsDynamicMsg { LoveNum = 5, FollowNum = 0, LeaveMsgNum = 2, StarPhoneNum = 1 },
                CorpMsg = new CorpDynamicMsg { CorpInvitNum = 3 } };
            PlayerHandle.Instance.RequestRelationInGameName(stat, null);
            PlayerHandle.Instance.RequestRelationStarGame(stat);
            // Both handlers are applied to the same reply, giving each added count twice: 1, 2, 3
            // and 4 become 2, 4, 6 and 8.
            Assert.Equal(new[] { 2, 4, 6, 8 }, new[] { LocalDataManager.AttentionNum, LocalDataManager.FansNum, LocalDataManager.EnemyNum, LocalDataManager.BansNum });
            // Each handler queues notices for LoveNum, LeaveMsgNum and StarPhoneNum (types 1, 3
            // and 4) with their counts 5, 2 and 1. FollowNum 0 queues none.
            Assert.Equal(new uint[] { 1, 3, 4, 1, 3, 4 }, UINetData.PushList.Select(p => p.NComm.CType));
            Assert.All(UINetData.PushList, p => Assert.Equal(2u, p.MsgType));
            Assert.Equal(new uint[] { 5, 2, 1 }, UINetData.PushList.Take(3).Select(p => p.NComm.Flowers));
            // The clan button shows CorpInvitNum 3. The centre badge shows the sum 2 + 4 + 6 + 8 =
            // 20.
            Assert.Equal("3", Text("GameName/Buttons/ClanButton/Red/UILabel"));
            Assert.Equal("20", Text("GameCenterPanel/Red"));
            // An error reply leaves the counts unchanged.
            PlayerHandle.Instance.RequestRelationInGameName(null, new RetErrorMsg { RetCode = 1 });
            Assert.Equal(2, LocalDataManager.AttentionNum);

            UINetData.ShopRedCount = 2;
            UINetData.Instance.CorpCreateOKInfo = new CorpInfo();
            // Shows the shop count, opens the corp-created popup and clears CorpCreateOKInfo, so
            // the popup is shown only once.
            Lobby.CheckRedNum();
            Assert.Equal("2", Text("GameName/Buttons/ShopButton/Red"));
            Assert.True(Find("ZhanDuiCreateOKPop").activeSelf);
            Assert.Null(UINetData.Instance.CorpCreateOKInfo);

            PlayerHandle.Instance.OnRetQuickTicket(new RetQuickTicket { TicketNum = 4 }, null);
            Assert.Equal(4, UINetData.Instance.TicketCount);
            // Levels 2 and 1 show as Sprout and Seed; with no EMoney the reward is 0.
            PlayerHandle.Instance.OnCheckSeason(new RetCheckSeason { OldLevel = 2, NewLevel = 1 }, null);
            Assert.Equal("Season over: Sprout -> Seed, reward 0", Text("SeaconRewoardPanel/Text"));
            UICenter.instance.OpenPopPanel(UIPopPanelType.lt_zhuyebt);
            PlayerHandle.Instance.PersonalHome(new RetRelationStat { FollowNum = 3, FansNum = 4, StarNum = 5 }, null);
            Assert.Equal("Following 3  Fans 4  Stars 5", Text("lt_zhuyebt/Stat"));
        }

        /// <summary>The ids the page's first four rows end in (player1 ... player4, Clan7 ... Clan9; the accounts other tests make rank after them).</summary>
        static string Rows(string panel) { return string.Concat(Text(panel + "/List").Split('\n').Take(4).Select(l => l.LastOrDefault())); }

        [Fact]
        public void RankPagesShowTheServersOrder()
        {
            StartLoggedIn();
            Run("click UI Root/GameName/Buttons/RankButton");
            // Opens on the level page, whose first four rows end in 4, 1, 2 and 3.
            Assert.True(Until(() => UICenter.instance.CurUIPanel == UIPanelType.Rank && Rows("Rank") == "4123"));
            string[] pages = { "EatButton 2143", "MvpButton 3142", "FansButton 2314", "FlowerButton 4132", "StarButton 2431",
                "LevelButton 4123", "MedalButton 1324", "LoveButton 2413", "ClanCupButton 879", "ClanFansButton 978" };
            for (int page = 0; page < pages.Length; page++)
            {
                string[] p = pages[page].Split(' ');
                Run("click UI Root/Rank/Pages/" + p[0]);
                Assert.Equal(page, RankPanel.Instance.Page);
                Assert.True(Until(() => Rows("Rank") == p[1]));
            }
            // Reopening the panel returns to the level page, not to the last page viewed.
            Run("click UI Root/Rank/BackButton", "click UI Root/GameName/Buttons/RankButton");
            Assert.True(Until(() => Rows("Rank") == "4123"));
            Assert.Equal(RankPanel.LevelPage, RankPanel.Instance.Page);
        }

        [Fact]
        public void RelationPagesShowTheirLists()
        {
            StartLoggedIn();
            Run("click UI Root/GameName/Buttons/RelationButton");
            Assert.True(Until(() => UICenter.instance.CurUIPanel == UIPanelType.Relation));
            // Each entry pairs a page button with the id endings of its rows; these lists hold
            // fewer than four rows.
            foreach (string page in new[] { "FansButton 32", "BlackButton 4", "BansButton 3", "FollowButton 23" })
            {
                Run("click UI Root/Relation/Pages/" + page.Split(' ')[0]);
                Assert.True(Until(() => Rows("Relation") == page.Split(' ')[1]));
            }
        }

        [Fact]
        public void AccountListAddsReplacesAndDeletes()
        {
            LocalDataManager.Init();
            // An entry with an empty account name is not added.
            LocalDataManager.AddAccount("5", "", "p");
            Assert.Empty(LocalDataManager.GetAccountList());
            LocalDataManager.AddAccount("3", "b", "q");
            LocalDataManager.AddAccount("5", "a", "p");
            // Adding ID 3 again replaces its entry rather than adding a second one.
            LocalDataManager.AddAccount("3", "b2", "q2");
            Assert.Equal(new[] { "3,b2,q2", "5,a,p" }, LocalDataManager.GetAccountList());

            // ID 3 is the logged-in account, so deleting it is refused. Deleting 5 with the wrong
            // password is refused too; only the exact entry is deleted.
            LocalDataManager.ID = 3;
            LocalDataManager.DeletAccouont("3", "b2", "q2");
            LocalDataManager.DeletAccouont("5", "a", "");
            Assert.Equal(2, LocalDataManager.GetAccountList().Length);
            LocalDataManager.DeletAccouont("5", "a", "p");
            Assert.Equal(new[] { "3,b2,q2" }, LocalDataManager.GetAccountList());
        }

        [Theory]
        [InlineData(-1, 0, false)]
        [InlineData(1, 1, true)]
        [InlineData(5, 2, true)]
        public void TalkSettingIsClamped(int set, int stored, bool on)
        {
            // Values are clamped to 0..2: -1 stores 0 (off), 1 stores 1 (on), 5 stores 2 (on).
            LocalDataManager.SetTalk(set);
            Assert.Equal(new object[] { stored, on }, new object[] { LocalDataManager.GetTalk(), LocalDataManager.IsTalkON });
        }

        [Fact]
        public void BallPlayerDataFollowsRoomAndTeamRules()
        {
            LanguageManager.GetLanguage(0);
            // A Team room where the local player is ID 1 in team 2.
            PlayerManager.instance = new PlayerManager { curRoomType = RoomType.Team, TeamID = 2, SelfPlayerID = 1 };
            // local packs two values: the high 16 bits give Contry 3 and the low 16 bits give City
            // 0x15 = 21. tname 2 matches TeamID, so the name becomes "[Blue Team]".
            var msg = new MsgPlayer { id = 5, name = "Bob", local = 0x00030015, tname = 2, LifeNum = 3, NameSkin = 1 };
            // In order, the objects give the ball effect, food icon, TouWei and FenLie IDs (11 to
            // 41). Entry 51 gives ShengYi only when ShengYIOnTeam is set.
            msg.Objects.AddRange(new uint[] { 11, 21, 31, 41, 51 });
            PlayerBase own = new PlayerBase(msg);
            Assert.Equal(new object[] { 3u, 21u, "[Blue Team]", 0, 11, 21, 31, 41, 0, 0, 3 },
                new object[] { own.Contry, own.City, own.TName, own.IconID, own.BallEffectID, own.FoodIconID, own.BallTouWeiID, own.BallFenLieID, own.BallShengYiID, own.BallKeySkinID, own.LifeNum });
            // The team tag is coloured with TeamColor and put in front of the name.
            Assert.Equal(NGUIText.EncodeColor("[Blue Team]", PlayerManager.TeamColor) + "Bob", own.Name);

            LocalDataManager.ShengYIOnTeam = true;
            Assert.Equal(51, new PlayerBase(msg).BallShengYiID);
            // On another team, the corp name is used as the tag, and ShengYi stays 0 even with the
            // setting on.
            msg.tname = 1;
            msg.Corp = new UCorpInfo { CorpName = "Clan7" };
            PlayerBase other = new PlayerBase(msg);
            Assert.Equal(new object[] { "[Clan7]Bob", 0 }, new object[] { other.Name, other.BallShengYiID });
            LocalDataManager.ShengYIOnTeam = false;

            // No team: the key name gives the avatar, unless a name skin clears it.
            PlayerManager.instance.curRoomType = RoomType.Free;
            msg.tname = 0;
            msg.name = "Dragon";
            msg.NameSkin = 0;
            Assert.Equal(new[] { 1, 51 }, new[] { new PlayerBase(msg).IconID, new PlayerBase(msg).BallShengYiID });
            msg.NameSkin = 2;
            Assert.Equal(new[] { 0, 2 }, new[] { new PlayerBase(msg).IconID, new PlayerBase(msg).BallKeySkinID });

            // Flash rooms hide everyone but the local player when FlashShowName is "0".
            msg.NameSkin = 0;
            // The config value is set back to "1" before the asserts, so a failed assert can't
            // leave it at "0" for other tests.
            GameConfig show = GameConfig.Get("FlashShowName");
            show.Key = "0";
            PlayerManager.instance.curRoomType = RoomType.Flash;
            PlayerBase hidden = new PlayerBase(msg);
            // The local player's ID, which keeps its name while everyone else is hidden.
            msg.id = 1;
            PlayerBase self = new PlayerBase(msg);
            show.Key = "1";
            Assert.Equal(new object[] { "", 0u, 0u, 0, 0 }, new object[] { hidden.Name, hidden.Contry, hidden.City, hidden.BallShengYiID, hidden.BallKeySkinID });
            // A hidden player gets an icon from 0 to 80 rather than a fixed one.
            Assert.InRange(hidden.IconID, 0, 80);
            Assert.Equal("Dragon", self.Name);
            PlayerManager.instance = null;
        }

        [Fact]
        public void BallPositionExtrapolatesAndRenameReachesLabels()
        {
            PlayerManager.instance = new PlayerManager();
            PlayerBase p = new PlayerBase(7, "Ann");
            // Setting Pos from the origin records (2, 0, 0) as DeltaPos. Reading Pos then adds
            // DeltaPos/32, giving x = 2 + 2/32 = 2.0625.
            p.Pos = new Vector3(2, 0, 0);
            Assert.Equal(new Vector3(2, 0, 0), p.DeltaPos);
            Assert.Equal(2f + 2f / 32, p.Pos.x, 4);

            GameObject go = new GameObject("Label");
            go.AddComponent<UILabel>();
            TargetNameScale label = go.AddComponent<TargetNameScale>();
            p.AddLable(label);
            // A rename reaches each label added, setting its name, the player's ID and the UILabel
            // text.
            p.Rename("Eve");
            Assert.Equal(new object[] { "Eve", 7UL, "Eve" }, new object[] { label.Name, label.ID, go.GetComponent<UILabel>().text });
            // Once the label is removed, later renames no longer reach it.
            p.RemoveLabel(label);
            p.Rename("Zed");
            Assert.Equal("Eve", label.Name);
            PlayerManager.instance = null;
        }

    }
}
