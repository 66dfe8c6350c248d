using System;
using System.Collections.Generic;
using UnityEngine;
using UnityNetwork;
using usercmd;

/// <summary>
/// Front end of all server traffic. The server URLs come from a ServerConfig row (RefreshSeverUrl).
/// Each request is one message: HTTP ones through NetManager.instance (their callbacks run on the
/// main thread, as (reply, null) or (null, error)), room messages over NetManager.instance and team
/// messages over NetManager.instanceTeam.
/// </summary>
public class NetworkUpdater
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

    /// <summary>Account server URL (set by RefreshSeverUrl): the login goes there.</summary>
    public static string AccountServer = string.Empty;
    /// <summary>Game server URL: every other HTTP request goes there.</summary>
    public static string GameServerURL = string.Empty;
    /// <summary>Team server host:port, used when the team address reply gives none.</summary>
    public static string TeamServer = string.Empty;
    /// <summary>Base of picture and world-chat audio downloads (set by RefreshSeverUrl); DXLoad appends "/" + name.</summary>
    public static string DownloadURL = string.Empty;
    /// <summary>Base of team-chat audio downloads.</summary>
    public static string TempDownloadURL = string.Empty;

    // The upload URLs of the game server (set by RefreshSeverUrl). Each already has its '?': DXUpload
    // appends '&' + the session cookie (name=value). "to" is the folder of the server that keeps the file.
    public static string UploadTextureURL = string.Empty;
    public static string UploadBUGTextureURL = string.Empty;
    public static string UploadCorpTextureURL = string.Empty;
    public static string UploadAudioURL = string.Empty;
    public static string TempUploadAudioURL = string.Empty;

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
        DownloadURL = GameServerURL + "/files";
        TempDownloadURL = GameServerURL + "/tempfiles";
        UploadTextureURL = UploadCorpTextureURL = UploadAudioURL = GameServerURL + "/upload?to=files";
        UploadBUGTextureURL = GameServerURL + "/upload?to=bugs";
        TempUploadAudioURL = GameServerURL + "/upload?to=tempfiles";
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
    public void HttpReqLogo(Action<RetLoginMsg, RetErrorMsg> callback, string account = null, string password = null, int loginType = 0, bool bound = false)
    {
        if (account == null)
        {
            account = SavedAccount;
            password = account.Length == 0 ? Guid.NewGuid().ToString("N") : SavedPassword;
        }
        LogoAccount = account;
        LogoPassword = password ?? string.Empty;
        NetManager.instance.httpRequestNoLogin(AccountServer, MessageData.ReqLogin, callback, account, LogoPassword, loginType, bound);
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

    /// <summary>Buys a shop item with in-game currency; the reply is the player's shop after the purchase.</summary>
    public void BuyWidget(Action<RetWidgetShop, RetErrorMsg> callback, int id)
    {
        HttpReq(MessageData.ReqBuyWidget, callback, id);
    }

    /// <summary>The player's sign-ins: the signed days of a month, the first sign-in and the counts.</summary>
    public void GetSigninInfo(Action<SigninInfo, RetErrorMsg> callback, int year, int month)
    {
        HttpReq(MessageData.ReqSigninInfo, callback, year, month);
    }

    /// <summary>Signs a day, today or a past day made up; the reply holds the reward.</summary>
    public void AddSignin(Action<RetAddSignin, RetErrorMsg> callback, int year, int month, int day)
    {
        HttpReq(MessageData.ReqAddSignin, callback, year, month, day);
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

    // The other rank lists and the relation lists, each whole, in the server's order.
    public void RetEatNumRankList(Action<RetEatNumRankList, RetErrorMsg> callback)
    {
        HttpReq(MessageData.ReqEatNumRankList, callback);
    }

    public void RetMvpNumRankList(Action<RetMvpNumRankList, RetErrorMsg> callback)
    {
        HttpReq(MessageData.ReqMvpNumRankList, callback);
    }

    public void RetFansNumRankList(Action<RetFansNumRankList, RetErrorMsg> callback)
    {
        HttpReq(MessageData.ReqFansNumRankList, callback);
    }

    public void RetFlowersRankList(Action<RetFlowersRankList, RetErrorMsg> callback)
    {
        HttpReq(MessageData.ReqFlowersRankList, callback);
    }

    public void RetStarsNumRankList(Action<RetStarsNumRankList, RetErrorMsg> callback)
    {
        HttpReq(MessageData.ReqStarsNumRankList, callback);
    }

    public void RetMedalRankList(Action<RetMedalRankList, RetErrorMsg> callback)
    {
        HttpReq(MessageData.ReqMedalRankList, callback);
    }

    public void RetLoveNumRankList(Action<RetLoveNumRankList, RetErrorMsg> callback)
    {
        HttpReq(MessageData.ReqLoveNumRankList, callback);
    }

    public void RetCorpCupRankList(Action<CorpList, RetErrorMsg> callback)
    {
        HttpReq(MessageData.ReqCorpCupRankList, callback);
    }

    public void RetCorpFansRankList(Action<CorpList, RetErrorMsg> callback)
    {
        HttpReq(MessageData.ReqCorpFansRankList, callback);
    }

    public void RetFansList(Action<RetFansList, RetErrorMsg> callback)
    {
        HttpReq(MessageData.ReqFansList, callback);
    }

    public void RetBlackList(Action<RetBlackList, RetErrorMsg> callback)
    {
        HttpReq(MessageData.ReqBlackList, callback);
    }

    public void RetBansList(Action<RetBanInfoList, RetErrorMsg> callback)
    {
        HttpReq(MessageData.ReqBansList, callback);
    }

    /// <summary>The player's share link (the reply's Address).</summary>
    public void GetShareLink(Action<RetTeamAddr, RetErrorMsg> callback)
    {
        HttpReq(MessageData.ReqShareLink, callback);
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

    /// <summary>Logs in to a flash room; useTicket is 0 when the ticket reply says the player is still playing.</summary>
    public void LoginFlash(int useTicket)
    {
        RoomLogin(RoomType.Flash, SavedName, useTicket);
    }

    /// <summary>Comes back to life in the connected room under a (new) name.</summary>
    public void MsgRelife(string playerName)
    {
        NetManager.instance.Send(MessageData.MsgRelife, new usercmd.MsgRelife { name = playerName });
    }

    private void RoomLogin(RoomType type, string name, int useTicket)
    {
        HttpReq<RetTeamAddr>(MessageData.ReqRoomAddr, (addr, err) =>
        {
            if (addr != null)
                LoginRoom(addr, type, name);
        }, (int)type, useTicket);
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

    // The latest ConnectAndLogin of each NetManager: only its login goes out.
    private static readonly Dictionary<NetManager, Action> lastLogin = new Dictionary<NetManager, Action>();

    /// <summary>
    /// Connects nm to host:port and sends the login once, when connected; it gives up when the
    /// connect fails or a later call replaces it.
    /// </summary>
    private static void ConnectAndLogin(NetManager nm, string address, int msgNo, MsgLogin login)
    {
        string[] hp = address.Split(':');
        nm.Disconnect(true);
        nm.Connect(hp[0], int.Parse(hp[1]));
        Action send = null;
        send = () =>
        {
            if (lastLogin[nm] != send)
                return;
            if (nm.isConnecting)
                Loom.QueueOnMainThread(send, Time.deltaTime);
            else if (nm.isConnected)
                nm.Send(msgNo, login);
        };
        lastLogin[nm] = send;
        send();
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

    /// <summary>The player a watch login is for.</summary>
    private ulong watchTarget;

    /// <summary>Drops the queued relation notices of a type (4 = photo) once the player looks at them.</summary>
    public static void OnCleanPush(int type)
    {
        RetPushMsgCmd[] queued = UINetData.PushList.ToArray();
        UINetData.PushList.Clear();
        foreach (RetPushMsgCmd cmd in queued)
            if (cmd.MsgType != 2 || cmd.NComm == null || cmd.NComm.CType != type)
                UINetData.PushList.Enqueue(cmd);
    }

    /// <summary>A request answered with RetErrorMsg only (RetCode 0 = done).</summary>
    private void HttpDo(int msg, Action<RetErrorMsg> callback, params object[] args)
    {
        NetManager.instance.httpRequest<RetErrorMsg>(GameServerURL, msg, callback ?? (e => { }), args);
    }

    public void RetPhotoList(Action<RetPhotoList, RetErrorMsg> callback, ulong playerId)
    {
        HttpReq(MessageData.ReqPhotoList, callback, playerId);
    }

    public void DelPhoto(Action<RetErrorMsg> callback, string photoId)
    {
        HttpDo(MessageData.ReqDelPhoto, callback, photoId);
    }

    public void PraisePhoto(Action<RetErrorMsg> callback, string photoId)
    {
        HttpDo(MessageData.ReqPraisePhoto, callback, photoId);
    }

    public void DelPraisePhoto(Action<RetErrorMsg> callback, string photoId)
    {
        HttpDo(MessageData.ReqDelPraisePhoto, callback, photoId);
    }

    /// <summary>Counts a view of the photo.</summary>
    public void ShowPhoto(Action<RetErrorMsg> callback, string photoId)
    {
        HttpDo(MessageData.ReqShowPhoto, callback, photoId);
    }

    /// <summary>Whether the player has reported the target (type 1 = a photo).</summary>
    public void CheckReported(Action<IsReportMsg, RetErrorMsg> callback, int type, string id)
    {
        HttpReq(MessageData.ReqCheckReported, callback, type, id);
    }

    /// <summary>Reports a target (type 1 = a photo) of the player with that account.</summary>
    public void Report(Action<RetErrorMsg> callback, int type, string id, string account)
    {
        HttpDo(MessageData.ReqReport, callback, type, id, account);
    }

    /// <summary>Sends the survey: question id and its picks ("1*3"), pair after pair.</summary>
    public void SendWenJuan(Action<RetErrorMsg> callback, params object[] idsAndAnswers)
    {
        HttpDo(MessageData.ReqWenJuanAnswer, callback, idsAndAnswers);
    }

    /// <summary>Renames the saved account (no login needed); RetCode 0 is success.</summary>
    public void ChangeAccount(Action<RetErrorMsg> callback, string newAccount)
    {
        NetManager.instance.httpRequestNoLogin(AccountServer, MessageData.ReqChangeAccount, callback, SavedAccount, SavedPassword, newAccount);
    }

    public void HttpRetFriendsList(Action<RetFriendList, RetErrorMsg> callback)
    {
        HttpReq(MessageData.ReqFriendsList, callback);
    }

    /// <summary>The ladder row of a player (first), then the rows of the player's friends.</summary>
    public void RetLadderInfo(Action<RetLadderInfoList, RetErrorMsg> callback, ulong id)
    {
        HttpReq(MessageData.ReqLadderInfo, callback, id);
    }

    /// <summary>Spends one protection item (GuardBar) of the player.</summary>
    public void UseGuardBar(Action<RetErrorMsg> callback)
    {
        HttpDo(MessageData.ReqUseGuardBar, callback);
    }

    /// <summary>Asks the watched room for its players; the spectator panel shows the reply.</summary>
    public void SendGetPlayerList()
    {
        RegisterWatch();
        NetManager.instance.Send(MessageData.ReqPlayerList, new PlayerInRoom());
    }

    /// <summary>
    /// Watches a player: the game server gives the room's address and a key, the room connection
    /// logs in with it, and the spectator panel follows the player.
    /// </summary>
    public void LoginWatchFriend(ulong playerId)
    {
        RegisterWatch();
        HttpReq<RetTeamAddr>(MessageData.ReqWatchFriend, (addr, err) =>
        {
            if (addr == null)
                return;
            watchTarget = playerId;
            ConnectAndLogin(NetManager.instance, addr.Address, MessageData.WatchLogin, new MsgLogin { name = string.Empty, key = addr.Key });
        }, playerId);
    }

    private void RegisterWatch()
    {
        MessageData room = NetManager.instance.getTcpMessageData;
        room.Register<RetTReConnect>(MessageData.WatchLoginResult, OnWatchLogin);
        room.Register<PlayerInRoom>(MessageData.RetPlayerList, m =>
        {
            if (ViewerInGameUIPanel.instance != null)
                ViewerInGameUIPanel.instance.OnGetPlayerList(m);
        });
    }

    /// <summary>
    /// In the room as a watcher of watchTarget: popups close and the spectator panel shows (its open
    /// player list is asked again).
    /// </summary>
    private void OnWatchLogin(RetTReConnect m)
    {
        NetManager.instance.LoginOk = true;
        PlayerManager pm = new PlayerManager();
        pm.curRoomType = (RoomType)m.Model;
        pm.SelfPlayerID = watchTarget;
        pm.SetLastTime(m.EndTime);
        uint.TryParse(m.RoomName, out pm.RoomID);
        PlayerManager.instance = pm;
        ViewerInGameUIPanel panel = ViewerInGameUIPanel.instance;
        UICenter.instance.OpenPopPanel(UIPopPanelType.None);
        if (UICenter.instance.CurUIPanel != UIPanelType.ViewerInGame || panel == null)
            UICenter.instance.ChangePanel(UIPanelType.ViewerInGame);
        else if (panel.r.ObjectList[20].activeInHierarchy)
            SendGetPlayerList();
    }

    /// <summary>False while the device's photo picker is open, so a lost connection is not reported then.</summary>
    public static bool ShowLostCheck = true;
    /// <summary>When the lost-connection check last counted from (reset when the picker returns).</summary>
    public static DateTime cutTime = DateTime.Now;

    /// <summary>Host and port of the game server (only printed in voice reports).</summary>
    public string ServerIP { get { return new Uri(GameServerURL).Host; } }
    public int ServerPort { get { return new Uri(GameServerURL).Port; } }

    /// <summary>Shows the tip of a server error code ("ErrCode_N" in the language table, else the general one).</summary>
    public static void ErrCodeTips(uint errCode)
    {
        string key = "ErrCode_" + errCode;
        string text = LanguageManager.GetLanguage(key);
        PopMessageUIItem.Show(text == key ? LanguageManager.GetLanguage("ErrCode", errCode) : text);
    }

    /// <summary>Asks the game server for an order; the reply holds the order id and the store's extra data.</summary>
    public void PayGetOrder(Action<ReqGetOrder, RetErrorMsg> callback, string Vendor, string Vendor_Lang, int Amount, int payCode,
        string Product_id, string Product_name, string Device_id, string Trace, string Extra, string Extra2, string Vendor_params)
    {
        HttpReq(MessageData.PayGetOrder, callback, Vendor, Vendor_Lang, Amount, payCode, Product_id, Product_name,
            Device_id, Trace, Extra, Extra2, Vendor_params);
    }

    /// <summary>The device model and memory, sent as the order's trace.</summary>
    public string GetDeviceInfo()
    {
        return SystemInfo.deviceModel + "/" + SystemInfo.systemMemorySize + "MB";
    }

    /// <summary>The device's own id: made once and kept in the settings (the keychain on a phone).</summary>
    public string GetKeyChainID()
    {
        string id = PlayerPrefs.GetString("KeyChainID", string.Empty);
        if (id.Length == 0)
        {
            id = Guid.NewGuid().ToString("N");
            PlayerPrefs.SetString("KeyChainID", id);
        }
        return id;
    }

    /// <summary>Binds the logged-in account to a Facebook id and sets its password; RetCode 0 is success.</summary>
    public void RetBindFB(Action<RetErrorMsg> callback, string fbId, string fbToken, string account, string passwordMd5)
    {
        HttpDo(MessageData.ReqBindFB, callback, fbId, fbToken, account, passwordMd5);
    }

    /// <summary>Sets a new password on the account bound to the Facebook id (no login needed); the reply names the account.</summary>
    public void RetChangePasswdFB(Action<RetResetPassword, RetErrorMsg> callback, string fbId, string fbToken, string passwordMd5)
    {
        NetManager.instance.httpRequestNoLogin(AccountServer, MessageData.ReqChangePasswdFB, callback ?? ((r, e) => { }), fbId, fbToken, passwordMd5);
    }
}
