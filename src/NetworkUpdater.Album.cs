using System;
using UnityNetwork;
using usercmd;

/// <summary>
/// Requests of the album, the friends ladder and watching: HTTP ones to the game server; the
/// player list and the watch login over the room connection (NetManager.instance).
/// </summary>
public partial class NetworkUpdater
{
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
}
