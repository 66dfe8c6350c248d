// Stand-in for the game's lobby, login and social servers, written for this project: the HTTP
// requests of NetworkUpdater's lobby part, the team server (login, team and room creation, pushed
// notices), the room login and the account rename, answered from the store's "accounts",
// "profiles", "corps" and "teamServer" keys; a new account adds its "players" row, and a rename
// follows in "players", "ladder", the clans' "LeaderAcc" and "rooms". Replies are built from the
// store's JSON by property name (Proto).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using LitJson;
using UnityNetwork;

public partial class GameServer
{
    public const uint ErrWrongPassword = 2;
    public const uint ErrNotFound = 3;
    public const uint ErrNoCorp = 4;
    /// <summary>Login error: the account name must be changed.</summary>
    public const uint ErrRenameAccount = 11;

    /// <summary>Team and room login keys handed out by this server: key to user id.</summary>
    readonly Dictionary<string, string> lobbyKeys = new Dictionary<string, string>();
    /// <summary>The user id of each logged-in TCP session.</summary>
    readonly Dictionary<TcpSession, string> lobbyUsers = new Dictionary<TcpSession, string>();
    uint lastRoomId;

    partial void AddLobbyHandlers()
    {
        PathHandlers["/checkdelay"] = c => Encoding.ASCII.GetBytes("1");
        HttpHandlers[MessageData.ReqLogin] = Login;
        HttpHandlers[MessageData.ReqChangeAccount] = ChangeAccount;
        Lobby(MessageData.ReqDetailInfoSelf, (c, id, p) =>
        {
            usercmd.RetDetailInfo d = Proto<usercmd.RetDetailInfo>(p["Detail"]);
            d.Id = ulong.Parse(id);
            return d;
        });
        Lobby(MessageData.ReqRelationStat, (c, id, p) =>
        {
            usercmd.RetRelationStat s = Proto<usercmd.RetRelationStat>(p["Stat"]);
            if (c.Arg(0) == "True")
            {
                foreach (string k in new[] { "FollowAddNum", "FansAddNum", "BlackAddNum", "BansAddNum", "StarAddNum", "MsgAddNum" })
                    if (p["Stat"].Keys.Contains(k))
                        p["Stat"][k] = 0;
                // The notices are made from the SnsMsg counts: once seen, they are not sent again.
                if (p["Stat"].Keys.Contains("SnsMsg"))
                    foreach (string k in new List<string>(p["Stat"]["SnsMsg"].Keys))
                        p["Stat"]["SnsMsg"][k] = 0;
            }
            return s;
        });
        // The whole list: the game asks for the first 100 only.
        Lobby(MessageData.ReqFollowList, (c, id, p) => Proto<usercmd.RetFriendList>(p["Follows"]));
        Lobby(MessageData.ReqRemarkList, (c, id, p) =>
        {
            usercmd.RetRemarkList list = new usercmd.RetRemarkList();
            foreach (string k in p["Remarks"].Keys)
                list.Remarks.Add(new usercmd.RetRemarkList.RemarkNode { Id = ulong.Parse(k), Remark = (string)p["Remarks"][k] });
            return list;
        });
        Lobby(MessageData.ReqSnsUserInfo, (c, id, p) =>
        {
            string who = c.Arg(0) ?? id;
            if (!Store["profiles"].Keys.Contains(who))
                return Error(ErrNotFound);
            usercmd.SnsUserInfo info = Proto<usercmd.SnsUserInfo>(Store["profiles"][who]["Sns"]);
            info.Uid = ulong.Parse(who);
            return info;
        });
        Lobby(MessageData.ReqShopItems, (c, id, p) => Proto<usercmd.RetWidgetShop>(p["Shop"]));
        Lobby(MessageData.ReqCheckConnect, (c, id, p) => Proto<usercmd.RetCheckConnect>(p["CheckConnect"]));
        Lobby(MessageData.ReqCorpInfo, (c, id, p) =>
        {
            string corp = c.Arg(0) ?? "";
            if (!Store["corps"].Keys.Contains(corp))
                return Error(ErrNotFound);
            usercmd.CorpInfo info = Proto<usercmd.CorpInfo>(Store["corps"][corp]);
            info.CorpId = ulong.Parse(corp);
            return info;
        });
        Lobby(MessageData.ReqNewBoxList, (c, id, p) => Proto<usercmd.RetNewBoxList>(p["Boxes"]));
        Lobby(MessageData.ReqQuickTicket, (c, id, p) => Proto<usercmd.RetQuickTicket>(p["Tickets"]));
        Lobby(MessageData.ReqTeamAddr, (c, id, p) => new usercmd.RetTeamAddr { Address = "127.0.0.1:" + TcpPort, Key = NewKey(id) });
        Lobby(MessageData.ReqTeamOpenTime, (c, id, p) => new usercmd.ReqCheckTeam { OpenTime = (uint)(int)Store["teamServer"]["OpenTime"] });
        Lobby(MessageData.ReqRoomAddr, (c, id, p) => new usercmd.RetTeamAddr { Address = "127.0.0.1:" + TcpPort, Key = NewKey(id) });
        // The player's share link, on this server's own address.
        Lobby(MessageData.ReqShareLink, (c, id, p) => new usercmd.RetTeamAddr { Address = "http://127.0.0.1:" + HttpPort + "/share?id=" + id, Key = "" });

        TcpHandlers[MessageData.TeamLogin] = (s, m) =>
        {
            string id = TcpLogin(s, (usercmd.MsgLogin)m, MessageData.TeamLoginResult);
            if (id == null)
                return;
            // Notices waiting for the player are pushed once after the team login.
            JsonData push = Store["profiles"][id]["Push"];
            for (int i = 0; push != null && i < push.Count; i++)
                s.Send(MessageData.RetPushMsg, Proto<usercmd.RetPushMsgCmd>(push[i]));
            Store["profiles"][id]["Push"] = new JsonData();
            Store["profiles"][id]["Push"].SetJsonType(JsonType.Array);
        };
        TcpHandlers[MessageData.ReqCreateTeam] = (s, m) => s.Send(MessageData.RetCreateTeam, new usercmd.RetCreateTeam());
        TcpHandlers[MessageData.ReqStartTeamGame] = (s, m) =>
        {
            string id;
            if (lobbyUsers.TryGetValue(s, out id))
                s.Send(MessageData.RetTeamGameAddr, new usercmd.RetTeamAddr { Address = "127.0.0.1:" + TcpPort, Key = NewKey(id) });
        };
        TcpHandlers[MessageData.ReqCreateBattle] = (s, m) =>
        {
            string id;
            bool inCorp = lobbyUsers.TryGetValue(s, out id) && Store["profiles"][id]["Detail"].Keys.Contains("CorpId")
                && (int)Store["profiles"][id]["Detail"]["CorpId"] > 0;
            s.Send(MessageData.RetCreateBattle, new usercmd.RetCreateBattle { RetCode = inCorp ? 0 : ErrNoCorp });
        };
        TcpHandlers[MessageData.ReqCreateRoom] = (s, m) => s.Send(MessageData.RetIntoRoom, new usercmd.RetIntoRoom { TeamId = ++lastRoomId });
        TcpHandlers[MessageData.MsgLogin] = (s, m) => TcpLogin(s, (usercmd.MsgLogin)m, MessageData.MsgLoginResult);
    }

    /// <summary>A handler for a logged-in user: f(call, user id, the user's profile).</summary>
    void Lobby(int msg, Func<HttpCall, string, JsonData, object> f)
    {
        LoggedIn(msg, (c, id) => f(c, id, Store["profiles"][id]));
    }

    /// <summary>
    /// Login with account and password: a known account must give its password; an unknown one is
    /// made (a name of letters, digits and '_' only, else error 11), an empty one as a guest.
    /// </summary>
    object Login(HttpCall c)
    {
        string account = c.Arg(0) ?? "", password = c.Arg(1) ?? "";
        JsonData accounts = Store["accounts"];
        if (accounts.Keys.Contains(account))
        {
            JsonData known = accounts[account];
            if (!PasswordMatches(known, password))
                return Error(ErrWrongPassword);
        }
        else
        {
            if (account.Length > 0 && !AccountRule(account))
                return Error(ErrRenameAccount);
            // The new id comes after every player id the store holds.
            int newId = 1;
            foreach (string t in new[] { "users", "profiles", "players", "photos", "reported", "wenjuan", "ladder", "friends" })
                foreach (string k in Store[t].Keys)
                    newId = Math.Max(newId, int.Parse(k) + 1);
            foreach (string room in Store["rooms"].Keys)
                foreach (JsonData player in Store["rooms"][room]["Players"])
                    newId = Math.Max(newId, int.Parse(player["UID"].ToString()) + 1);
            if (account.Length == 0)
                account = "guest" + newId;
            accounts[account] = JsonMapper.ToObject("{\"Password\":\"\"}");
            accounts[account]["Id"] = newId;
            accounts[account]["Password"] = password;
            Store["users"][newId.ToString()] = JsonMapper.ToObject("{\"VipLevel\":0,\"VipExp\":0}");
            Store["users"][newId.ToString()]["Account"] = account;
            Store["profiles"][newId.ToString()] = JsonMapper.ToObject(NewProfile);
            Store["profiles"][newId.ToString()]["Detail"]["Account"] = account;
            // Its rank row: its level and zero counts.
            Store["players"][newId.ToString()] = JsonMapper.ToObject("{\"AllEatNum\":0,\"MvpNum\":0,\"AllFanNum\":0,\"AllFlowers\":0,"
                + "\"AllStarNum\":0,\"Scores\":0,\"Medals\":0,\"AllLoveNum\":0}");
            Store["players"][newId.ToString()]["Account"] = account;
            Store["players"][newId.ToString()]["Level"] = (int)Store["profiles"][newId.ToString()]["Detail"]["Level"];
        }
        JsonData acc = accounts[account];
        string id = acc["Id"].ToString();
        JsonData p = Store["profiles"][id];
        string token = Guid.NewGuid().ToString("N");
        Store["sessions"][token] = (int)acc["Id"];
        c.ReplyHeaders["Set-Cookie"] = "sid=" + token + "; Path=/";
        usercmd.RetLoginMsg ret = new usercmd.RetLoginMsg
        {
            Id = ulong.Parse(id), Account = account, IsNewbie = (bool)p["Newbie"],
            TimeNow = (uint)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds,
        };
        // A season reward is given once.
        if (p["Season"] != null)
        {
            ret.Reward = Proto<usercmd.RetCheckSeason>(p["Season"]);
            p["Season"] = null;
        }
        return ret;
    }

    public const uint ErrAccountTaken = 140;
    public const uint ErrAccountName = 141;

    /// <summary>An account name: letters, digits and '_' only.</summary>
    static bool AccountRule(string account)
    {
        foreach (char ch in account)
            if (!char.IsLetterOrDigit(ch) && ch != '_')
                return false;
        return account.Length > 0;
    }

    /// <summary>
    /// Renames account a0 (password a1) to a2, which must be free and keep the rule; an account
    /// this server does not know has nothing to rename, and its login makes the new one.
    /// </summary>
    object ChangeAccount(HttpCall c)
    {
        string account = c.Arg(0) ?? "", name = c.Arg(2) ?? "";
        JsonData accounts = Store["accounts"];
        if (!AccountRule(name))
            return Error(ErrAccountName);
        if (accounts.Keys.Contains(name))
            return Error(ErrAccountTaken);
        if (!accounts.Keys.Contains(account))
            return Error(0);
        JsonData acc = accounts[account];
        if (!PasswordMatches(acc, c.Arg(1) ?? ""))
            return Error(ErrWrongPassword);
        accounts.Remove(account);
        accounts[name] = acc;
        string id = acc["Id"].ToString();
        // Every place the store keeps the account name follows: the user, the profile, the rank and
        // ladder rows, the clans it leads and the rooms it plays in.
        foreach (string t in new[] { "users", "players", "ladder" })
            if (Store[t].Keys.Contains(id))
                Store[t][id]["Account"] = name;
        Store["profiles"][id]["Detail"]["Account"] = name;
        foreach (string k in Store["corps"].Keys)
            if (Store["corps"][k].Keys.Contains("Leader") && Store["corps"][k]["Leader"].ToString() == id)
                Store["corps"][k]["LeaderAcc"] = name;
        foreach (string room in Store["rooms"].Keys)
            foreach (JsonData player in Store["rooms"][room]["Players"])
                if (player["UID"].ToString() == id)
                    player["Account"] = name;
        return Error(0);
    }

    const string NewProfile = "{\"Newbie\":true,\"Detail\":{\"Level\":1,\"MaxLevel\":1},\"Stat\":{},\"Follows\":{\"Players\":[]},"
        + "\"Remarks\":{},\"Sns\":{},\"Shop\":{},\"CheckConnect\":{},"
        + "\"Boxes\":{},\"Tickets\":{},\"Season\":null,\"Push\":[]}";

    string NewKey(string id)
    {
        string key = Guid.NewGuid().ToString("N");
        lobbyKeys[key] = id;
        return key;
    }

    /// <summary>A team or room login with a key this server gave; answers MsgLoginResult. The user id, or null.</summary>
    string TcpLogin(TcpSession s, usercmd.MsgLogin m, int reply)
    {
        string id = null;
        bool ok = m.key != null && lobbyKeys.TryGetValue(m.key, out id);
        if (ok)
            lobbyUsers[s] = id;
        s.Send(reply, new usercmd.MsgLoginResult { ok = ok, id = ok ? ulong.Parse(id) : 0, name = m.name, time = 300 });
        return id;
    }

    public static T Proto<T>(JsonData d)
    {
        return (T)FromJson(d ?? new JsonData(), typeof(T));
    }

    /// <summary>A message built from JSON: each key sets the property of its name; lists are filled.</summary>
    static object FromJson(JsonData d, Type t)
    {
        if (t == typeof(string))
            return d.IsString ? (string)d : d.ToString();
        if (t.IsPrimitive)
            return Convert.ChangeType(d.IsBoolean ? (object)(bool)d : d.IsDouble ? (object)(double)d : d.IsLong ? (object)(long)d : (int)d, t);
        object o = Activator.CreateInstance(t);
        if (!d.IsObject)
            return o;
        foreach (string key in d.Keys)
        {
            PropertyInfo p = t.GetProperty(key);
            if (p == null || d[key] == null)
                continue;
            if (p.CanWrite)
                p.SetValue(o, FromJson(d[key], p.PropertyType), null);
            else if (typeof(IList).IsAssignableFrom(p.PropertyType))
                foreach (JsonData e in d[key])
                    ((IList)p.GetValue(o, null)).Add(FromJson(e, p.PropertyType.GetGenericArguments()[0]));
        }
        return o;
    }
}
