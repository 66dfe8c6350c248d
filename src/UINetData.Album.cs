using System;
using System.Collections.Generic;
using usercmd;

/// <summary>
/// The friends ladder (static, as src reads it), the reported-photo cache and the shop level.
/// </summary>
public partial class UINetData
{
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
}
