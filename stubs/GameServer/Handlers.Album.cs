// Stand-in for the game's album, ladder and spectator servers, written for this project: the photo
// album (list, like, unlike, view, delete, report and its check), the survey's answers, the friends
// ladder and its protection item, the friends list, and watching a friend's room (the watch key over
// HTTP, then the watch login and the player list on the room connection). Answered from the store's
// "photos", "reported", "wenjuan", "ladder", "friends" and "rooms" keys, which the requests change.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using LitJson;
using UnityNetwork;

public partial class GameServer
{
    public const uint ErrNoPhoto = 20;
    public const uint ErrLiked = 21;
    public const uint ErrNotLiked = 22;
    public const uint ErrNoGuardBar = 23;
    public const uint ErrNotInRoom = 24;
    public const uint ErrNoLadder = 25;

    /// <summary>Watch keys handed out: key to { watcher id, room id, watched id }.</summary>
    readonly Dictionary<string, string[]> watchKeys = new Dictionary<string, string[]>();
    /// <summary>What each watcher watches: watcher id to { room id, watched id }.</summary>
    readonly Dictionary<string, string[]> watching = new Dictionary<string, string[]>();
    /// <summary>The room of each watching TCP session.</summary>
    readonly Dictionary<TcpSession, string> watchRooms = new Dictionary<TcpSession, string>();

    partial void AddAlbumHandlers()
    {
        LoggedIn(MessageData.ReqPhotoList, (c, me) =>
        {
            usercmd.RetPhotoList list = new usercmd.RetPhotoList();
            string owner = c.Arg(0) ?? me;
            if (Store["photos"].Keys.Contains(owner))
                foreach (JsonData p in Store["photos"][owner])
                    list.Data.Add(new usercmd.RetPhotoList.PhotoInfo
                    {
                        Id = (string)p["Id"], Thumb198 = (string)p["Thumb198"], UploadUrl = (string)p["UploadUrl"],
                        State = (uint)(int)p["State"], LaudNum = (uint)(int)p["LaudNum"], ShowNum = (uint)(int)p["ShowNum"],
                        IsPraise = Has(p["Laud"], me), IsShow = Has(p["Show"], me),
                    });
            return list;
        });
        // A picture uploaded to "files" joins its owner's album, waiting for review (State 0).
        Func<HttpCall, byte[]> upload;
        if (PathHandlers.TryGetValue("/upload", out upload))
            PathHandlers["/upload"] = c =>
            {
                byte[] reply = upload(c);
                JsonData r = JsonMapper.ToObject(Encoding.UTF8.GetString(reply));
                string name = r.Keys.Contains("Name") ? (string)r["Name"] : "", ext = Path.GetExtension(name).ToLowerInvariant();
                if ((int)r["ErrCode"] == 0 && c.Form["to"] == "files" && (ext == ".jpg" || ext == ".png"))
                {
                    string owner = Store["sessions"][c.Form["sid"]].ToString();
                    if (!Store["photos"].Keys.Contains(owner))
                        Store["photos"][owner] = NewArray();
                    Store["photos"][owner].Add(JsonMapper.ToObject("{\"Id\":\"" + name + "\",\"Thumb198\":\"" + name + "\",\"UploadUrl\":\"" + name
                        + "\",\"State\":0,\"LaudNum\":0,\"ShowNum\":0,\"Laud\":[],\"Show\":[]}"));
                }
                return reply;
            };
        LoggedIn(MessageData.ReqPraisePhoto, (c, me) => Count(c, me, "Laud", "LaudNum", true));
        LoggedIn(MessageData.ReqDelPraisePhoto, (c, me) => Count(c, me, "Laud", "LaudNum", false));
        LoggedIn(MessageData.ReqShowPhoto, (c, me) => Count(c, me, "Show", "ShowNum", true));
        LoggedIn(MessageData.ReqDelPhoto, (c, me) =>
        {
            JsonData mine = Store["photos"].Keys.Contains(me) ? Store["photos"][me] : null;
            for (int i = 0; mine != null && i < mine.Count; i++)
                if ((string)mine[i]["Id"] == c.Arg(0))
                {
                    Store["photos"][me] = Where(mine, e => (string)e["Id"] != c.Arg(0));
                    return Error(0);
                }
            return Error(ErrNoPhoto);
        });
        LoggedIn(MessageData.ReqCheckReported, (c, me) => new usercmd.IsReportMsg
        {
            Ret = Store["reported"].Keys.Contains(me) && Has(Store["reported"][me], c.Arg(1)),
        });
        // A report (type, target id, account) adds the target to the player's reported ids.
        LoggedIn(MessageData.ReqReport, (c, me) =>
        {
            if (!Store["reported"].Keys.Contains(me))
                Store["reported"][me] = NewArray();
            if (!Has(Store["reported"][me], c.Arg(1)))
                Store["reported"][me].Add(c.Arg(1));
            return Error(0);
        });
        // The survey's answers, pairs of question id and picks, kept per player.
        LoggedIn(MessageData.ReqWenJuanAnswer, (c, me) =>
        {
            JsonData answers = new JsonData();
            for (int i = 0; c.Arg(i + 1) != null; i += 2)
                answers[c.Arg(i)] = c.Arg(i + 1);
            Store["wenjuan"][me] = answers;
            return Error(0);
        });
        LoggedIn(MessageData.ReqLadderInfo, (c, me) =>
        {
            // The player's row first, then the rows of the player's friends.
            string id = c.Arg(0) ?? me;
            usercmd.RetLadderInfoList list = new usercmd.RetLadderInfoList();
            if (!Store["ladder"].Keys.Contains(id))
            {
                // A player new to the ladder starts on the ground floor.
                if (!Store["users"].Keys.Contains(id))
                    return Error(ErrNoLadder);
                Store["ladder"][id] = JsonMapper.ToObject("{\"Floor\":0,\"FState\":0,\"GuardBar\":0}");
                Store["ladder"][id]["Account"] = Store["users"][id]["Account"];
            }
            list.Users.Add(Ladder(id));
            foreach (string f in FriendsOf(id))
                if (Store["ladder"].Keys.Contains(f))
                    list.Users.Add(Ladder(f));
            return list;
        });
        LoggedIn(MessageData.ReqUseGuardBar, (c, me) =>
        {
            JsonData row = Store["ladder"].Keys.Contains(me) ? Store["ladder"][me] : null;
            if (row == null || (int)row["GuardBar"] <= 0)
                return Error(ErrNoGuardBar);
            row["GuardBar"] = (int)row["GuardBar"] - 1;
            row["FState"] = (int)row["FState"] | 2;
            return Error(0);
        });
        LoggedIn(MessageData.ReqFriendsList, (c, me) =>
        {
            usercmd.RetFriendList list = new usercmd.RetFriendList();
            foreach (string f in FriendsOf(me))
                list.Players.Add(new usercmd.RelationUser { State = 1, Msg = "0," + (Store["ladder"].Keys.Contains(f) ? (string)Store["ladder"][f]["Account"] : f) });
            return list;
        });
        LoggedIn(MessageData.ReqWatchFriend, (c, me) =>
        {
            foreach (string room in Store["rooms"].Keys)
                foreach (JsonData p in Store["rooms"][room]["Players"])
                    if (p["UID"].ToString() == c.Arg(0))
                    {
                        string key = Guid.NewGuid().ToString("N");
                        watchKeys[key] = new[] { me, room, c.Arg(0) };
                        return new usercmd.RetTeamAddr { Address = "127.0.0.1:" + TcpPort, Key = key };
                    }
            return Error(ErrNotInRoom);
        });

        TcpHandlers[MessageData.WatchLogin] = (s, m) =>
        {
            string[] w;
            if (!watchKeys.TryGetValue(((usercmd.MsgLogin)m).key ?? "", out w))
                return;
            // A watcher watches one player: the one watched before has one watcher less.
            string[] before;
            if (watching.TryGetValue(w[0], out before))
                AddWatcher(before[0], before[1], -1);
            watching[w[0]] = new[] { w[1], w[2] };
            AddWatcher(w[1], w[2], 1);
            watchRooms[s] = w[1];
            JsonData room = Store["rooms"][w[1]];
            s.Send(MessageData.WatchLoginResult, new usercmd.RetTReConnect
            {
                Model = (uint)(int)room["Type"], RoomName = w[1], UserNum = (uint)room["Players"].Count, EndTime = (uint)(int)room["EndTime"],
            });
        };
        TcpHandlers[MessageData.ReqPlayerList] = (s, m) =>
        {
            string room;
            if (!watchRooms.TryGetValue(s, out room))
                return;
            usercmd.PlayerInRoom list = new usercmd.PlayerInRoom();
            foreach (JsonData p in Store["rooms"][room]["Players"])
                list.Player.Add(new usercmd.PlayerInRoom.User { UID = ulong.Parse(p["UID"].ToString()), Account = (string)p["Account"], WNum = (int)p["WNum"] });
            s.Send(MessageData.RetPlayerList, list);
        };
    }

    /// <summary>Adds (or removes) the user in a photo's list and counts it: a like, an unlike, a view.</summary>
    object Count(HttpCall c, string me, string list, string num, bool add)
    {
        foreach (string owner in Store["photos"].Keys)
            foreach (JsonData p in Store["photos"][owner])
                if ((string)p["Id"] == c.Arg(0))
                {
                    if (Has(p[list], me) == add)
                        return add && list == "Show" ? Error(0) : Error(add ? ErrLiked : ErrNotLiked);
                    if (add)
                        p[list].Add(int.Parse(me));
                    else
                        p[list] = Where(p[list], e => e.ToString() != me);
                    p[num] = (int)p[num] + (add ? 1 : -1);
                    return Error(0);
                }
        return Error(ErrNoPhoto);
    }

    usercmd.RLadderInfo Ladder(string id)
    {
        usercmd.RLadderInfo info = Proto<usercmd.RLadderInfo>(Store["ladder"][id]);
        info.Id = ulong.Parse(id);
        return info;
    }

    List<string> FriendsOf(string id)
    {
        List<string> ids = new List<string>();
        if (Store["friends"].Keys.Contains(id))
            foreach (JsonData f in Store["friends"][id])
                ids.Add(f.ToString());
        return ids;
    }

    void AddWatcher(string room, string player, int n)
    {
        foreach (JsonData p in Store["rooms"][room]["Players"])
            if (p["UID"].ToString() == player)
                p["WNum"] = Math.Max(0, (int)p["WNum"] + n);
    }

    static bool Has(JsonData list, string value)
    {
        foreach (JsonData e in list)
            if (e.ToString() == value)
                return true;
        return false;
    }

    static JsonData NewArray()
    {
        JsonData list = new JsonData();
        list.SetJsonType(JsonType.Array);
        return list;
    }

    static JsonData Where(JsonData list, Func<JsonData, bool> keep)
    {
        JsonData rest = NewArray();
        foreach (JsonData e in list)
            if (keep(e))
                rest.Add(e);
        return rest;
    }
}
