/*
 * Handles server replies for login, social relations, rankings and profile data. Each callback
 * checks for an error or a missing message, stores the payload on UINetData or LocalDataManager,
 * then opens or refreshes the matching panel. OnRecordIDAndAccount saves the account, connects the
 * team server and fires the follow-up requests; OnRecordIDAndAccountLogo wraps it and may chain
 * SelfDetailInfo. Relation counters are running totals that RequestRelationStarGame increases and
 * RequestRelationInGameName first resets.
 */
using System;
using System.Collections.Generic;
using usercmd;
using Config;
using System.Security.Cryptography;

public class PlayerHandle
{
    #region 单例
    private PlayerHandle()
    { }
    private static PlayerHandle _instance = null;
    /// <summary>
    /// The instance is created on first access, with no locking.
    /// </summary>
    public static PlayerHandle Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new PlayerHandle();
            }
            return _instance;
        }
    }
    #endregion

    private static System.Action OnHandleComplete;
    private static System.Action UiUnLockComplete;
    private static System.Action<usercmd.CorpInfo, usercmd.RetErrorMsg> OnGetCorpInfo;

    /// <summary>
    /// On an error or a missing message nothing is stored. Only error code 11 opens the change-name
    /// popup in account-change mode, and only when that popup isn't already current; it is forced
    /// open when no settings panel instance exists.
    /// </summary>
    public void OnRecordIDAndAccount(usercmd.RetLoginMsg msg, usercmd.RetErrorMsg err)
    {
        if (err != null || msg == null)
        {
            if (err != null && err.RetCode == 11u && UICenter.instance.CurUIPopPanel != UIPopPanelType.ChangeName)
            {
                ChangeNamePopPanel.ForceOpen = (GameSettingPopPanel.Instant == null);
                ChangeNamePopPanel.InputNameString = string.Empty;
                ChangeNamePopPanel.type = ChangeNamePopPanel.ChangeType.ChangeAccount;
                UICenter.instance.OpenPopPanel(UIPopPanelType.ChangeName);
            }
            return;
        }
        // The newbie flag is copied only when it changed, and the lobby rechecks its first-game
        // state only when the lobby panel is current.
        if (LocalDataManager.NetFirstGame != msg.IsNewbie)
        {
            LocalDataManager.NetFirstGame = msg.IsNewbie;
            if (UICenter.instance.CurUIPanel == UIPanelType.GameName)
            {
                BaseGameNameUIPanel.instance.CheckFirstGame();
            }
        }

        // A different account ID drops cached network and UI data through both ReLogin calls
        // before the new account is used.
        if (LocalDataManager.ID != msg.Id)
        {//不一样
            LocalDataManager.ID = msg.Id;
            UINetData.Instance.ReLogin();//清除缓存
            UICenter.instance.ReLogin();
        }
        LocalDataManager.PlayerAccount = msg.Account;

        // A non-empty LogoPassword becomes the saved password, and both Logo fields are cleared so
        // the hand-off happens once; otherwise the password saved earlier is recorded with the
        // account.
        if (NetworkUpdater.LogoPassword.Length > 0)
        {
            LocalDataManager.PlayerPassword = NetworkUpdater.LogoPassword;
            NetworkUpdater.LogoAccount = string.Empty;
            NetworkUpdater.LogoPassword = string.Empty;
        }
        LocalDataManager.AddAccount(msg.Id.ToString(), LocalDataManager.PlayerAccount, LocalDataManager.PlayerPassword);

        // An empty address connects with the default team server settings. A given address
        // replaces the current team connection with one built from the message's address and key.
        // In both cases chat data is initialised once the connection is made.
        if (msg.Address.Length == 0)
        {
            NetworkUpdater.SetRealReConnect(0);
            NetworkUpdater.instance.ConnectTeamSever(() => { Singleton<chatspace.ChatData>.Instance.LocalDataInit(); }, false);
        }
        else
        {
            NetManager.instanceTeam.Disconnect(true);
            RetTeamAddr addr = new RetTeamAddr();
            addr.Address = msg.Address;
            addr.Key = msg.Key;
            NetworkUpdater.SetNextReConnect(11);
            NetworkUpdater.SetRealReConnect(10);
            NetworkUpdater.OnConnectTeamSeverAndLoginOK = () => { Singleton<chatspace.ChatData>.Instance.LocalDataInit(); };
            NetworkUpdater.instance.OnConnectTeamSever(addr, null);
        }
        // Once the connection is set up, preferences are saved and server time synced, and remark,
        // profile, shop, connection and VIP requests are sent; a season reward is shown only when
        // the message carries one.
        NetworkUpdater.instance.CheckTeamSeverOpenTime(false, null);
        Debuger.Log("Account:" + msg.Account);
        ShareTool.Instance.QRInit();
        UnityEngine.PlayerPrefs.Save();
        UINetData.SetSeverTime(msg.TimeNow);
        NetworkUpdater.instance.GetRemarkList(UINetData.Instance.OnGetRemarkList);
        NetworkUpdater.instance.GetSnsUserInfo(UINetData.Instance.OnGetSnsUserInfo, LocalDataManager.ID);
        NetworkUpdater.instance.RequestShopItemsInfo(UINetData.Instance.OnRetShopList);        
        NetworkUpdater.instance.RetCheckConnect(ToReconectBoxPanel.Show);
        NetworkUpdater.instance.HttpReqVipInfo(null);
        if (msg.Reward != null) SeaconRewoardPanel.instance.Show(msg.Reward);
        Debuger.Log("登录Http成功");
    }

    public void OnCheckSeason(usercmd.RetCheckSeason season,usercmd.RetErrorMsg err) 
    {
        if (err == null && season != null) 
        {
            SeaconRewoardPanel.instance.Show(season);
        }
    }

    /// <summary>
    /// Counters are increased, not replaced: FansNum 5 with FansAddNum 2 becomes 7.
    /// RequestRelationInGameName zeroes them first, so the same message then sets them to the sent
    /// values. The red-dot check runs only when the lobby panel exists.
    /// </summary>
    public void RequestRelationStarGame(RetRelationStat msg)
    {
        UINetData.Instance.RelationStat = msg;
        LocalDataManager.AttentionNum += (int)msg.FollowAddNum;
        LocalDataManager.FansNum += (int)msg.FansAddNum;
        LocalDataManager.EnemyNum += (int)msg.BlackAddNum;
        LocalDataManager.BansNum += (int)msg.BansAddNum;
        RefreshPushMessage(msg);
        if (BaseGameNameUIPanel.instance != null)
            BaseGameNameUIPanel.instance.CheckRedNum();
    }

    /// <summary>
    /// Each non-zero count in SnsMsg becomes one type 2 push message carrying the count in Flowers
    /// and an empty name, with CType 1 for LoveNum, 2 FollowNum, 3 LeaveMsgNum and 4 StarPhoneNum.
    /// Zero counts and a missing SnsMsg send nothing.
    /// </summary>
    private void RefreshPushMessage(RetRelationStat msg)
    {
        if (msg.SnsMsg != null)
        {
            //推送一条朋友小红点
            RetPushMsgCmd cmd;
            if (msg.SnsMsg.LoveNum != 0)
            {
                cmd = new RetPushMsgCmd();
                cmd.MsgType = 2;
                cmd.NComm = new RetPushMsgCmd.NewbieComm();
                cmd.NComm.Flowers = msg.SnsMsg.LoveNum;
                cmd.NComm.Name = string.Empty;
                cmd.NComm.CType = 1;
                NetworkUpdater.OnRetPushMsgCmd(cmd);
            }
            if (msg.SnsMsg.FollowNum != 0)
            {
                cmd = new RetPushMsgCmd();
                cmd.MsgType = 2;
                cmd.NComm = new RetPushMsgCmd.NewbieComm();
                cmd.NComm.Flowers = msg.SnsMsg.FollowNum;
                cmd.NComm.Name = string.Empty;
                cmd.NComm.CType = 2;
                NetworkUpdater.OnRetPushMsgCmd(cmd);
            }
            if (msg.SnsMsg.LeaveMsgNum != 0)
            {
                cmd = new RetPushMsgCmd();
                cmd.MsgType = 2;
                cmd.NComm = new RetPushMsgCmd.NewbieComm();
                cmd.NComm.Flowers = msg.SnsMsg.LeaveMsgNum;
                cmd.NComm.Name = string.Empty;
                cmd.NComm.CType = 3;
                NetworkUpdater.OnRetPushMsgCmd(cmd);
            }
            if (msg.SnsMsg.StarPhoneNum != 0)
            {
                cmd = new RetPushMsgCmd();
                cmd.MsgType = 2;
                cmd.NComm = new RetPushMsgCmd.NewbieComm();
                cmd.NComm.Flowers = msg.SnsMsg.StarPhoneNum;
                cmd.NComm.Name = string.Empty;
                cmd.NComm.CType = 4;
                NetworkUpdater.OnRetPushMsgCmd(cmd);
            }
        }
    }
    /// <summary>
    /// Returns before OnRecordIDAndAccount on any error, so this path never opens the change-name
    /// popup. The old ID is read first because OnRecordIDAndAccount overwrites LocalDataManager.ID.
    /// </summary>
    public void OnRecordIDAndAccountLogo(usercmd.RetLoginMsg msg, usercmd.RetErrorMsg err)
    {
        if (err != null || msg == null)
        {
            return;
        }
        ulong previousId = LocalDataManager.ID;
        OnRecordIDAndAccount(msg, err);
        // For another ID the lobby, shown again by UICenter.ReLogin, asks for the details itself.
        if (previousId == msg.Id || UICenter.instance.CurUIPanel != UIPanelType.GameName)
            NetworkUpdater.instance.HttpReqDetailInfoSelf(SelfDetailInfo);
    }
    /// <summary>
    /// Stores the stats, then requests the friend or follow list with arguments 0 and 100;
    /// FollowList receives it, stores it and switches to the relation panel.
    /// </summary>
    public void RequestRelation(RetRelationStat msg, RetErrorMsg err)
    {
        if (err != null || msg == null)
        {
            return;
        }
        UINetData.Instance.RelationStat = msg;
        NetworkUpdater.instance.HttpReqFriendOrFollowList(FollowList, 0, 100);
    }
    public void FollowList(List<RelationUser> list)
    {
        UINetData.Instance.WorldRelationList = list;
        UICenter.instance.ChangePanel(UIPanelType.Relation);
    }
    /// <summary>
    /// Switches to the rank panel, then resets it if the instance exists. The other rank handlers
    /// call RankPanel.Instance.UpdatePage directly, so they need the panel to exist.
    /// </summary>
    public void RequestLevelRankListGameName(usercmd.RetGLevelRankList msg, usercmd.RetErrorMsg err)
    {
        if (err != null || msg == null)
        {
            return;
        }
        UINetData.Instance.LevelRankList = msg;
        UICenter.instance.ChangePanel(UIPanelType.Rank);
        if (RankPanel.Instance != null)
        {
            RankPanel.Instance.Reset();
        }
    }
    /// <summary>
    /// 自己的详细信息
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="err"></param>
    public void SelfDetailInfo(RetDetailInfo msg, RetErrorMsg err)
    {
        if (err != null || msg == null)
        {
            return;
        }
        UINetData.Instance.SelfPlayerDetailInfo = msg;
        ChangeCityPopPanel.CurLocation = msg.NewLocation;
        Debuger.Log("Locaton:" + msg.Location);
        // With a corp ID, corp info is fetched asynchronously and stored only on success. Without
        // one, the invite type is set to Team and any earlier SelfCorpInfo is left as it was.
        if (msg.CorpId > 0)
        {
            NetworkUpdater.instance.GetCorpInfo(
             (info, err1) =>
             {
                 if (err1 == null && info != null)
                 {
                     UINetData.Instance.SelfCorpInfo = info;
                 }
             }, msg.CorpId);
        }
        else
        {
            InvidedPanel.curInvideType = InvideType.Team;
        }
    }
    /// <summary>
    /// 返回关注
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="err"></param>
    public void RequestRelationRetrunAddAttention(usercmd.RetRelationStat msg, usercmd.RetErrorMsg err)
    {
        if (err != null || msg == null)
        {
            return;
        }
        // Applies the counter increments, then reloads the current relation page only when that
        // panel is on screen.
        RequestRelationStarGame(msg);
        if (UICenter.instance.CurUIPanel == UIPanelType.Relation)
        {
            RelationPanel.Instance.ReQuestCurPage();
        }
    }
    /// <summary>
    /// 关注列表
    /// </summary>
    /// <returns></returns>
    private int Compare(RelationUser one, RelationUser two)
    {
        // With the same State and both Msg non-empty, orders ascending by the first
        // comma-separated field parsed as ulong; a non-numeric field makes Parse throw. Otherwise
        // the higher State sorts first: State 1 against 2 returns 1, placing one after two.
        if (two.State == one.State && !string.IsNullOrEmpty(one.Msg) && !string.IsNullOrEmpty(two.Msg))
        {
            return ulong.Parse(one.Msg.Split(',')[0]).CompareTo(ulong.Parse(two.Msg.Split(',')[0]));
        }
        return (int)two.State - (int)one.State;
    }

    /// <summary>
    /// Stores the follow list and rebuilds the attention view; RelationPanel.Instance must exist.
    /// </summary>
    public void OnFollowList(List<RelationUser> msg)
    {
        UINetData.Instance.WorldRelationList = msg;
        RelationPanel.Instance.InitAttention();
    }
    /// <summary>
    /// 粉丝列表
    /// </summary>
    /// <returns></returns>
    private int Compare(RetFansList.FanUser one, RetFansList.FanUser two)
    {
        // The higher State sorts first; equal states compare as 0.
        return (int)two.State - (int)one.State;
    }
    public void OnFansList(RetFansList msg, RetErrorMsg err)
    {
        if (err != null || msg == null)
        {
            return;
        }
        UINetData.Instance.FanList = msg;
        RelationPanel.Instance.DrawFansList(true);
    }

    public void OnBackList(RetBlackList msg, RetErrorMsg err)
    {
        if (err != null || msg == null)
        {
            return;
        }
        UINetData.Instance.BlackList = msg;
        RelationPanel.Instance.InitBlack();
    }

    public void OnBansList(RetBanInfoList msg, RetErrorMsg err)
    {
        if (err != null || msg == null)
        {
            return;
        }
        UINetData.Instance.BansList = msg;
        RelationPanel.Instance.DrawBansList(true);
    }

    public void RequestRelationInGameName(RetRelationStat msg, RetErrorMsg err)
    {
        if (err != null || msg == null)
        {
            return;
        }
        LocalDataManager.AttentionNum = 0;
        LocalDataManager.FansNum = 0;
        LocalDataManager.EnemyNum = 0;
        LocalDataManager.BansNum = 0;
        RequestRelationStarGame(msg);
    }
    /// <summary>
    /// Like the rank handlers after it, stores one list on UINetData and redraws the current page,
    /// using RankPanel.Instance without a null check.
    /// </summary>
    public void RequestEatNumRankList(RetEatNumRankList msg, RetErrorMsg err)
    {
        if (err != null || msg == null)
        {
            return;
        }
        UINetData.Instance.EatNumList = msg;
        RankPanel.Instance.UpdatePage();
    }
    public void RequestMvpNumRankList(RetMvpNumRankList msg, RetErrorMsg err)
    {
        if (err != null || msg == null)
        {
            return;
        }
        UINetData.Instance.MVPNumList = msg;
        RankPanel.Instance.UpdatePage();
    }
    public void RequestFanNumRankList(RetFansNumRankList msg, RetErrorMsg err)
    {
        if (err != null || msg == null)
        {
            return;
        }
        UINetData.Instance.FanNumList = msg;
        RankPanel.Instance.UpdatePage();
    }
    public void RequestHuaNumRankList(RetFlowersRankList msg, RetErrorMsg err)
    {
        if (err != null || msg == null)
        {
            return;
        }
        UINetData.Instance.HuaNumList = msg;
        RankPanel.Instance.UpdatePage();
    }
    public void RequestStarNumRankList(RetStarsNumRankList msg, RetErrorMsg err)
    {
        if (err != null || msg == null)
        {
            return;
        }
        UINetData.Instance.StarNumList = msg;
        RankPanel.Instance.UpdatePage();
    }
    public void RequestLevelRankList(RetGLevelRankList msg, RetErrorMsg err)
    {
        if (err != null || msg == null)
        {
            return;
        }
        UINetData.Instance.LevelRankList = msg;
        RankPanel.Instance.UpdatePage();
    }

    public void RequestChuanQiRankList(RetMedalRankList msg, RetErrorMsg err)
    {
        if (err != null || msg == null)
        {
            return;
        }
        UINetData.Instance.ChuanQiRankList = msg;
        RankPanel.Instance.UpdatePage();
    }

    public void RequestLoveRankList(RetLoveNumRankList msg, RetErrorMsg err)
    {
        if (err != null || msg == null)
        {
            return;
        }
        UINetData.Instance.LoveRankList = msg;
        RankPanel.Instance.UpdatePage();
    }

    public void RequestCorpCupRankList(CorpList msg, RetErrorMsg err) 
    {
        if (err != null || msg == null) 
        {
            return;
        }
        UINetData.Instance.CorpCupRankList = msg;
        RankPanel.Instance.UpdatePage();
    }

    public void RequestCorpFansRankList(CorpList msg, RetErrorMsg err) 
    {
        if (err != null || msg == null) 
        {
            return;
        }
        UINetData.Instance.CorpFansRankList = msg;
        RankPanel.Instance.UpdatePage();
    }

    public void OnRetQuickTicket(RetQuickTicket ticket, RetErrorMsg err) 
    {
        if (err == null && ticket != null) 
        {
            // The unsigned ticket count is cast to int for the UI field.
            UINetData.Instance.TicketCount = (int)ticket.TicketNum;
        }
    }

    /// <summary>
    /// Stores the relation stats and refreshes the personal home page; on failure both are left
    /// untouched.
    /// </summary>
    public void PersonalHome(usercmd.RetRelationStat stat, usercmd.RetErrorMsg err)
    {
        if (err == null && stat != null)
        {
            UINetData.Instance.RelationStat = stat;
            PersonalHomePage.Instance.SetStat();
        }
    }
}
