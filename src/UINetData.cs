using System;
using System.Collections.Generic;
using usercmd;

/// <summary>
/// Client cache of server data. The push queue, the shop red count and the server time are
/// static; everything else lives on Instance, which ReLogin replaces when the account changes.
/// </summary>
public class UINetData
{
    private static UINetData _instance;
    public static UINetData Instance
    {
        get
        {
            if (_instance == null)
                _instance = new UINetData();
            return _instance;
        }
    }

    /// <summary>Push notices waiting for a lobby slot.</summary>
    public static Queue<RetPushMsgCmd> PushList = new Queue<RetPushMsgCmd>();
    public static int ShopRedCount;

    private static DateTime severTimeAtSet = DateTime.Now;
    private static DateTime setAt = DateTime.Now;

    /// <summary>The server's clock: the login's time plus the time since.</summary>
    public static DateTime SeverTime
    {
        get { return severTimeAtSet + (DateTime.Now - setAt); }
    }

    /// <summary>timeNow: the server's Unix time in seconds.</summary>
    public static void SetSeverTime(uint timeNow)
    {
        severTimeAtSet = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(timeNow).ToLocalTime();
        setAt = DateTime.Now;
    }

    /// <summary>Runs whenever SelfPlayerDetailInfo is set.</summary>
    public Action OnSelfDetailInfo;
    private RetDetailInfo selfPlayerDetailInfo;
    public RetDetailInfo SelfPlayerDetailInfo
    {
        get { return selfPlayerDetailInfo; }
        set
        {
            selfPlayerDetailInfo = value;
            if (OnSelfDetailInfo != null)
                OnSelfDetailInfo();
        }
    }
    public CorpInfo SelfCorpInfo;
    /// <summary>Set when a clan was created, shown once by the lobby.</summary>
    public object CorpCreateOKInfo;

    public RetRelationStat RelationStat;
    public List<RelationUser> WorldRelationList;
    public RetFansList FanList;
    public RetBlackList BlackList;
    public RetBanInfoList BansList;
    public SnsUserInfo SnsInfo;
    /// <summary>Remark names given to other players, by id.</summary>
    public Dictionary<ulong, string> RemarkDic = new Dictionary<ulong, string>();

    public RetGLevelRankList LevelRankList;
    public RetEatNumRankList EatNumList;
    public RetMvpNumRankList MVPNumList;
    public RetFansNumRankList FanNumList;
    public RetFlowersRankList HuaNumList;
    public RetStarsNumRankList StarNumList;
    public RetMedalRankList ChuanQiRankList;
    public RetLoveNumRankList LoveRankList;
    public CorpList CorpCupRankList;
    public CorpList CorpFansRankList;

    public int TicketCount;
    public RetWidgetShop WidgetShop;
    /// <summary>Owned shop items by id, from the shop list reply.</summary>
    public Dictionary<int, RetWidgetShop.WidNode> MyWidgetDic = new Dictionary<int, RetWidgetShop.WidNode>();

    /// <summary>Another account logged in: the cached data is dropped (the UI's detail-info listener stays).</summary>
    public void ReLogin()
    {
        UINetData fresh = new UINetData();
        fresh.OnSelfDetailInfo = OnSelfDetailInfo;
        _instance = fresh;
        PushList.Clear();
        ShopRedCount = 0;
    }

    public void OnGetRemarkList(RetRemarkList list, RetErrorMsg err)
    {
        if (list == null)
            return;
        RemarkDic.Clear();
        foreach (RetRemarkList.RemarkNode n in list.Remarks)
            RemarkDic[n.Id] = n.Remark;
    }

    public void OnGetSnsUserInfo(SnsUserInfo info, RetErrorMsg err)
    {
        if (info != null)
            SnsInfo = info;
    }

    public void OnRetShopList(RetWidgetShop info, RetErrorMsg err)
    {
        if (info == null)
            return;
        WidgetShop = info;
        MyWidgetDic.Clear();
        foreach (RetWidgetShop.WidNode n in info.Objects)
            MyWidgetDic[(int)n.Id] = n;
    }

    /// <summary>The chest slots arrived: back from a game, the lobby shows the box won.</summary>
    public void OnChsetsInfo(RetNewBoxList list)
    {
        if (PlayerManager.instance != null && BaseGameNameUIPanel.instance != null)
            BaseGameNameUIPanel.instance.ShowChestsReward(list);
    }

    /// <summary>The player's own ladder row.</summary>
    public static RLadderInfo SelfLadderInfo;
    /// <summary>The friends' ladder rows, by id.</summary>
    public static Dictionary<ulong, RLadderInfo> FriendLadderInfoDic = new Dictionary<ulong, RLadderInfo>();
    /// <summary>Runs when the friends' ladder rows have arrived after the friends list.</summary>
    public static Action OnFriendLadderOk;

    /// <summary>Ids of the photos reported by this account.</summary>
    private HashSet<string> reported = new HashSet<string>();

    /// <summary>The player's shop level, from the shop list reply.</summary>
    public int ShopLevel
    {
        get { return WidgetShop != null ? (int)WidgetShop.Level : 0; }
    }

    /// <summary>
    /// Once the friends list has come, asks for the ladder rows of the player and the friends (the
    /// player's row comes first) and runs OnFriendLadderOk when they arrive.
    /// </summary>
    public static void OnFriendList(RetFriendList list, RetErrorMsg err)
    {
        if (list == null)
            return;
        NetworkUpdater.instance.RetLadderInfo((info, e) =>
        {
            if (info == null || info.Users.Count == 0)
                return;
            SelfLadderInfo = info.Users[0];
            FriendLadderInfoDic.Clear();
            for (int i = 1; i < info.Users.Count; i++)
                FriendLadderInfoDic[info.Users[i].Id] = info.Users[i];
            if (OnFriendLadderOk != null)
                OnFriendLadderOk();
        }, LocalDataManager.ID);
    }

    /// <summary>The remark given to a player, in brackets when bracket is set; empty without one.</summary>
    public string GetRemark(ulong id, bool bracket)
    {
        string remark;
        if (!RemarkDic.TryGetValue(id, out remark) || string.IsNullOrEmpty(remark))
            return string.Empty;
        return bracket ? "(" + remark + ")" : remark;
    }

    public bool CheckReproted(string id)
    {
        return reported.Contains(id);
    }

    public void AddReported(string id)
    {
        reported.Add(id);
    }

    /// <summary>The player's live mic is on: voice chat keeps the music down while it is.</summary>
    public bool IsLiving;
}
