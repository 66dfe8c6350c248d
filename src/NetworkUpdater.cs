using System;
using System.Collections.Generic;
using UnityEngine;
using UnityNetwork;
using usercmd;

/// <summary>
/// Front end of all server traffic. The server URLs come from a ServerConfig row (RefreshSeverUrl).
/// Each request is one message: HTTP ones through NetManager.instance (their callbacks run on the
/// main thread, as (reply, null) or (null, error)), room messages over NetManager.instance and team
/// messages over NetManager.instanceTeam. Other areas add their requests in partial files.
/// </summary>
public partial class NetworkUpdater
{
    private static NetworkUpdater _instance;
    public static NetworkUpdater instance
    {
        get
        {
            if (_instance == null)
                _instance = new NetworkUpdater();
            return _instance;
        }
    }

    /// <summary>Account server URL: the login goes there.</summary>
    public static string AccountServer = "http://127.0.0.1:7000";
    /// <summary>Game server URL: every other HTTP request goes there.</summary>
    public static string GameServerURL = "http://127.0.0.1:7000";
    /// <summary>Team server host:port, used when the team address reply gives none.</summary>
    public static string TeamServer = "127.0.0.1:7001";

    /// <summary>The account and password of the login in progress (PlayerHandle saves and clears them).</summary>
    public static string LogoAccount = string.Empty;
    public static string LogoPassword = string.Empty;

    /// <summary>Set by CheckTeamSeverOpenTime: false while the team server is not open yet.</summary>
    public static bool isTeamSeverOpen = true;
    /// <summary>Runs once after the next team login.</summary>
    public static Action OnConnectTeamSeverAndLoginOK;

    // Reconnects to the kept team address while realReConnect < nextReConnect, then the default
    // team server is asked for again.
    private static int realReConnect;
    private static int nextReConnect = 3;
    private static uint openTime;
    private static DateTime openTimeAt = DateTime.Now;

    private RetTeamAddr teamAddr;
    private Action teamConnected;
    private RoomType roomType;
    private Action createBattleDone;
    private Action createRoomDone;

    private NetworkUpdater()
    {
        NetManager.instance.RegHttpErrorType(typeof(RetErrorMsg));
        NetManager.instance.getTcpMessageData.Register<MsgLoginResult>(MessageData.MsgLoginResult, OnRoomLogin);
        MessageData team = NetManager.instanceTeam.getTcpMessageData;
        team.Register<MsgLoginResult>(MessageData.TeamLoginResult, OnTeamLogin);
        team.Register<RetCreateTeam>(MessageData.RetCreateTeam, m =>
        {
            if (UICenter.instance != null)
                UICenter.instance.OpenPopPanel(UIPopPanelType.InvidedPanel);
        });
        team.Register<RetTeamAddr>(MessageData.RetTeamGameAddr, addr => LoginRoom(addr, RoomType.Team, SavedName));
        team.Register<RetCreateBattle>(MessageData.RetCreateBattle, m => Done(ref createBattleDone, m.RetCode == 0));
        team.Register<RetIntoRoom>(MessageData.RetIntoRoom, m => Done(ref createRoomDone, true));
        team.Register<RetPushMsgCmd>(MessageData.RetPushMsg, OnRetPushMsgCmd);
        NetManager.instanceTeam.listenClose(OnTeamLost);
    }

    // The saved settings (LocalDataManager).
    private static string SavedAccount { get { return LocalDataManager.PlayerAccount ?? string.Empty; } }
    private static string SavedPassword { get { return LocalDataManager.PlayerPassword ?? string.Empty; } }
    private static string SavedName { get { return LocalDataManager.PlayerName ?? string.Empty; } }

    private static void Done(ref Action pending, bool ok)
    {
        Action a = pending;
        pending = null;
        if (ok && a != null)
            a();
    }

    /// <summary>
    /// Sends one HTTP request to the game server; a null callback ignores the reply.
    /// </summary>
    private void HttpReq<T>(int msg, Action<T, RetErrorMsg> callback, params object[] args)
    {
        NetManager.instance.httpRequest(GameServerURL, msg, callback ?? ((r, e) => { }), args);
    }

    #region server and URLs
    /// <summary>Points the URLs at the ServerConfig row of serverKey (an unknown key changes nothing).</summary>
    public static void RefreshSeverUrl(string serverKey)
    {
        Config.ConfigObj.ServerConfig row;
        Dictionary<string, Config.ConfigObj.ServerConfig> rows = Config.ConfigObj.ServerConfig.Get();
        if (serverKey == null || rows == null || !rows.TryGetValue(serverKey, out row))
            return;
        AccountServer = row.account;
        GameServerURL = "http://" + row.game;
        TeamServer = row.team;
    }

    /// <summary>The delay-check URL of a game server (host:port); it answers "1".</summary>
    public static string GetCheckDelayURL(string gameUrl)
    {
        return "http://" + gameUrl + "/checkdelay";
    }
    #endregion

    #region login
    /// <summary>
    /// Logs in over HTTP. With an account, that account and password are used; without one, the
    /// saved account logs in again, and with no saved account a new one is made with a new password.
    /// LogoAccount and LogoPassword hold what was sent until PlayerHandle saves them. The reply sets
    /// the session cookie.
    /// </summary>
    public void HttpReqLogo(Action<RetLoginMsg, RetErrorMsg> callback, string account = null, string password = null, int arg4 = 0, bool arg5 = false)
    {
        if (account == null)
        {
            account = SavedAccount;
            password = account.Length == 0 ? Guid.NewGuid().ToString("N") : SavedPassword;
        }
        LogoAccount = account;
        LogoPassword = password ?? string.Empty;
        NetManager.instance.httpRequestNoLogin(AccountServer, MessageData.ReqLogin, callback, account, LogoPassword, arg4, arg5);
    }

    public void HttpReqDetailInfoSelf(Action<RetDetailInfo, RetErrorMsg> callback)
    {
        HttpReq(MessageData.ReqDetailInfoSelf, callback);
    }

    public void HttpReqVipInfo(Action<RetVipInfo, RetErrorMsg> callback)
    {
        HttpReq(MessageData.ReqVipInfo, callback);
    }

    /// <summary>The server's connect state (NeedConn: a game to return to).</summary>
    public void RetCheckConnect(Action<RetCheckConnect, RetErrorMsg> callback)
    {
        HttpReq(MessageData.ReqCheckConnect, callback);
    }
    #endregion

    #region social, shop and ranks
    /// <summary>Relation counters; clearNew = the new-item counts are seen (zeroed on the server after this reply).</summary>
    public void HttpReRelationStat(Action<RetRelationStat, RetErrorMsg> callback, bool clearNew = false)
    {
        HttpReq(MessageData.ReqRelationStat, callback, clearNew);
    }

    public void HttpReqFriendOrFollowList(Action<List<RelationUser>> callback, int start, int count)
    {
        HttpReq<RetFriendList>(MessageData.ReqFollowList, (list, err) =>
        {
            if (list != null && callback != null)
                callback(list.Players);
        }, start, count);
    }

    public void GetRemarkList(Action<RetRemarkList, RetErrorMsg> callback)
    {
        HttpReq(MessageData.ReqRemarkList, callback);
    }

    public void GetSnsUserInfo(Action<SnsUserInfo, RetErrorMsg> callback, ulong id)
    {
        HttpReq(MessageData.ReqSnsUserInfo, callback, id);
    }

    public void GetCorpInfo(Action<CorpInfo, RetErrorMsg> callback, ulong corpId)
    {
        HttpReq(MessageData.ReqCorpInfo, callback, corpId);
    }

    public void RequestShopItemsInfo(Action<RetWidgetShop, RetErrorMsg> callback)
    {
        HttpReq(MessageData.ReqShopItems, callback);
    }

    public void HttpReqNewBoxList(Action<RetNewBoxList, RetErrorMsg> callback)
    {
        HttpReq(MessageData.ReqNewBoxList, callback);
    }

    public void RetQuickTicket(Action<RetQuickTicket, RetErrorMsg> callback)
    {
        HttpReq(MessageData.ReqQuickTicket, callback);
    }

    /// <summary>Level rank list of a type (2 = the world list).</summary>
    public void RetGLevelRankList(Action<RetGLevelRankList, RetErrorMsg> callback, int type)
    {
        HttpReq(MessageData.ReqGLevelRankList, callback, type);
    }

    /// <summary>Queues a push notice; the lobby shows the queue (at most five at once).</summary>
    public static void OnRetPushMsgCmd(RetPushMsgCmd cmd)
    {
        UINetData.PushList.Enqueue(cmd);
    }
    #endregion

    #region room server
    /// <summary>Logs in to a free room with the player's name.</summary>
    public void Login(string playerName)
    {
        RoomLogin(RoomType.Free, playerName, 0);
    }

    public void LoginFlash(int arg)
    {
        RoomLogin(RoomType.Flash, SavedName, arg);
    }

    /// <summary>Comes back to life in the connected room under a (new) name.</summary>
    public void MsgRelife(string playerName)
    {
        NetManager.instance.Send(MessageData.MsgRelife, new usercmd.MsgRelife { name = playerName });
    }

    private void RoomLogin(RoomType type, string name, int arg)
    {
        HttpReq<RetTeamAddr>(MessageData.ReqRoomAddr, (addr, err) =>
        {
            if (addr != null)
                LoginRoom(addr, type, name);
        }, (int)type, arg);
    }

    private void LoginRoom(RetTeamAddr addr, RoomType type, string name)
    {
        roomType = type;
        ConnectAndLogin(NetManager.instance, addr.Address, MessageData.MsgLogin, new MsgLogin { name = name ?? "", key = addr.Key });
    }

    private void OnRoomLogin(MsgLoginResult m)
    {
        if (!m.ok)
        {
            NetManager.instance.Disconnect(true);
            return;
        }
        NetManager.instance.LoginOk = true;
        PlayerManager pm = new PlayerManager();
        pm.curRoomType = roomType;
        pm.SelfPlayerID = m.id;
        pm.isRealSelf = true;
        pm.TeamID = m.tname;
        pm.SetLastTime(m.time);
        PlayerManager.instance = pm;
    }

    private static readonly Dictionary<NetManager, int> connects = new Dictionary<NetManager, int>();

    /// <summary>
    /// Connects nm to host:port and sends the login once connected; a later call supersedes an
    /// earlier one. The connect waits 0.1 s after closing the old connection: a second Connect while
    /// one is pending breaks the socket, and the receive thread of a just-closed connection can
    /// still close the new socket, so a connection lost before the login reply is also tried again
    /// (up to 3 times). Each try is given up after 5 s.
    /// </summary>
    private static void ConnectAndLogin(NetManager nm, string address, int msgNo, MsgLogin login, int tries = 3)
    {
        int id;
        connects.TryGetValue(nm, out id);
        connects[nm] = ++id;
        Func<bool> current = () => connects[nm] == id;
        nm.Disconnect(true);
        DateTime start = DateTime.Now, until = start.AddSeconds(5);
        Poll(() => DateTime.Now > start.AddSeconds(0.1), until, () =>
        {
            if (!current())
                return;
            string[] hp = address.Split(':');
            nm.Disconnect(true);
            nm.Connect(hp[0], int.Parse(hp[1]));
            Poll(() => nm.isConnected || !current(), until, () =>
            {
                if (!current() || !nm.isConnected)
                    return;
                nm.Send(msgNo, login);
                Poll(() => nm.LoginOk || !nm.isConnected || !current(), until, () =>
                {
                    if (current() && !nm.LoginOk && !nm.isConnected && tries > 1)
                        ConnectAndLogin(nm, address, msgNo, login, tries - 1);
                });
            });
        });
    }

    /// <summary>Runs then on the first frame cond holds, or when the time is up.</summary>
    private static void Poll(Func<bool> cond, DateTime until, Action then)
    {
        if (cond() || DateTime.Now >= until)
            then();
        else
            Loom.QueueOnMainThread(() => Poll(cond, until, then), Time.deltaTime);
    }
    #endregion

    #region team server
    /// <summary>
    /// Asks the game server for the team server's address and key, then connects and logs in;
    /// onConnected runs after the login (it replaces an action kept before).
    /// </summary>
    public void ConnectTeamSever(Action onConnected = null, bool reconnect = false)
    {
        if (onConnected != null)
            teamConnected = onConnected;
        HttpReq<RetTeamAddr>(MessageData.ReqTeamAddr, OnConnectTeamSever);
    }

    /// <summary>Connects to addr.Address (the default team server when empty) and logs in with addr.Key.</summary>
    public void OnConnectTeamSever(RetTeamAddr addr, RetErrorMsg err)
    {
        if (err != null || addr == null)
            return;
        teamAddr = addr;
        ConnectAndLogin(NetManager.instanceTeam, string.IsNullOrEmpty(addr.Address) ? TeamServer : addr.Address,
            MessageData.TeamLogin, new MsgLogin { name = SavedName, key = addr.Key ?? "" });
    }

    private void OnTeamLogin(MsgLoginResult m)
    {
        if (!m.ok)
            return;
        NetManager.instanceTeam.LoginOk = true;
        Action once = OnConnectTeamSeverAndLoginOK;
        OnConnectTeamSeverAndLoginOK = null;
        if (once != null)
            once();
        Done(ref teamConnected, true);
    }

    private void OnTeamLost()
    {
        if (teamAddr != null && realReConnect++ < nextReConnect)
            OnConnectTeamSever(teamAddr, null);
        else
        {
            realReConnect = 0;
            ConnectTeamSever(null, true);
        }
    }

    /// <summary>The reconnect count after which the default team server is asked for again.</summary>
    public static void SetNextReConnect(int n)
    {
        nextReConnect = n;
    }

    /// <summary>The reconnects counted so far.</summary>
    public static void SetRealReConnect(int n)
    {
        realReConnect = n;
    }

    /// <summary>
    /// True when the team server is connected and logged in. Otherwise keeps onConnected, which
    /// runs after the connection this starts.
    /// </summary>
    public bool IsTeamServerConnectd(Action onConnected)
    {
        if (NetManager.instanceTeam.isConnectedLoginOK)
            return true;
        ConnectTeamSever(onConnected);
        return false;
    }

    /// <summary>Asks whether the team server is open (isTeamSeverOpen, GetSeverOpenTime), then runs callback.</summary>
    public void CheckTeamSeverOpenTime(bool showWaiting, Action callback)
    {
        NetManager.instance.NeedLoading = showWaiting;
        HttpReq<ReqCheckTeam>(MessageData.ReqTeamOpenTime, (r, err) =>
        {
            if (r != null)
            {
                openTime = r.OpenTime;
                openTimeAt = DateTime.Now;
                isTeamSeverOpen = r.OpenTime == 0;
            }
            if (callback != null)
                callback();
        });
    }

    /// <summary>Seconds until the team server opens.</summary>
    public static int GetSeverOpenTime()
    {
        return Math.Max(0, (int)openTime - (int)(DateTime.Now - openTimeAt).TotalSeconds);
    }

    public void ReqCreateTeam()
    {
        NetManager.instanceTeam.Send(MessageData.ReqCreateTeam, new usercmd.ReqCreateTeam());
    }

    /// <summary>Creates a clan battle; callback runs when the server accepts it.</summary>
    public void ReqCreateBattle(Action callback)
    {
        createBattleDone = callback;
        NetManager.instanceTeam.Send(MessageData.ReqCreateBattle, new usercmd.ReqCreateBattle());
    }

    /// <summary>Starts the team's game: the team server answers with the room to log in to.</summary>
    public void ReqStartTeamGame()
    {
        NetManager.instanceTeam.Send(MessageData.ReqStartTeamGame, new ReqStartGame());
    }

    /// <summary>Creates an own room on the team server; callback runs when the player is in it.</summary>
    public void ToCreateRoom(Action callback)
    {
        createRoomDone = callback;
        NetManager.instanceTeam.Send(MessageData.ReqCreateRoom, new ReqJoinTRoom { UserId = LocalDataManager.ID, Passwd = "", QrCode = "" });
    }
    #endregion
}
