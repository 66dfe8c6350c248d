// Stand-in for the game's rank and relation lists, written for this project: the rank lists are
// the store's "players" (or "corps") ordered by a number of theirs, largest first; the fans, black
// list and bans are the players a profile names under "Fans", "Black" and "Bans". Each row is the
// entry's JSON by property name (Proto), with its id set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using LitJson;
using UnityNetwork;

public partial class GameServer
{
    partial void AddRankHandlers()
    {
        Rank<usercmd.RetGLevelRankList>(MessageData.ReqGLevelRankList, "players", "Level", "Scores");
        Rank<usercmd.RetEatNumRankList>(MessageData.ReqEatNumRankList, "players", "AllEatNum");
        Rank<usercmd.RetMvpNumRankList>(MessageData.ReqMvpNumRankList, "players", "MvpNum");
        Rank<usercmd.RetFansNumRankList>(MessageData.ReqFansNumRankList, "players", "AllFanNum");
        Rank<usercmd.RetFlowersRankList>(MessageData.ReqFlowersRankList, "players", "AllFlowers");
        Rank<usercmd.RetStarsNumRankList>(MessageData.ReqStarsNumRankList, "players", "AllStarNum");
        Rank<usercmd.RetMedalRankList>(MessageData.ReqMedalRankList, "players", "Medals");
        Rank<usercmd.RetLoveNumRankList>(MessageData.ReqLoveNumRankList, "players", "AllLoveNum");
        Rank<usercmd.CorpList>(MessageData.ReqCorpCupRankList, "corps", "CupNum");
        Rank<usercmd.CorpList>(MessageData.ReqCorpFansRankList, "corps", "FansNum");
        Lobby(MessageData.ReqFansList, (c, id, p) => Rows<usercmd.RetFansList>(Store["players"], Named(p, "Fans")));
        Lobby(MessageData.ReqBlackList, (c, id, p) => Rows<usercmd.RetBlackList>(Store["players"], Named(p, "Black")));
        Lobby(MessageData.ReqBansList, (c, id, p) =>
        {
            usercmd.RetBanInfoList bans = Rows<usercmd.RetBanInfoList>(Store["players"], Named(p, "Bans"));
            foreach (usercmd.RetBanInfoList.BanInfoMsg b in bans.Data)
                b.ToId = ulong.Parse(b.Id);
            return bans;
        });
    }

    void Rank<T>(int msg, string table, params string[] by) where T : new()
    {
        Lobby(msg, (c, id, p) => Rows<T>(Store[table], Ranked(Store[table], by)));
    }

    /// <summary>The ids of a table, by the numbers under the keys (a missing one counts 0), largest first; ties by id.</summary>
    static List<string> Ranked(JsonData table, params string[] by)
    {
        List<string> ids = new List<string>(table.Keys);
        ids.Sort((a, b) =>
        {
            foreach (string k in by)
            {
                int d = Num(table[b], k).CompareTo(Num(table[a], k));
                if (d != 0)
                    return d;
            }
            return long.Parse(a).CompareTo(long.Parse(b));
        });
        return ids;
    }

    static long Num(JsonData entry, string key)
    {
        return entry.Keys.Contains(key) ? long.Parse(entry[key].ToString()) : 0;
    }

    /// <summary>The ids a profile lists under key (none without the key).</summary>
    static IEnumerable<string> Named(JsonData profile, string key)
    {
        if (profile.Keys.Contains(key))
            foreach (JsonData id in profile[key])
                yield return id.ToString();
    }

    /// <summary>A reply whose list has a row per id: the table's entry, its Id (CorpId) set to the id.</summary>
    static T Rows<T>(JsonData table, IEnumerable<string> ids) where T : new()
    {
        T reply = new T();
        foreach (PropertyInfo list in typeof(T).GetProperties())
            if (typeof(IList).IsAssignableFrom(list.PropertyType))
            {
                Type rowType = list.PropertyType.GetGenericArguments()[0];
                PropertyInfo idOf = rowType.GetProperty("Id") ?? rowType.GetProperty("CorpId");
                foreach (string k in ids)
                {
                    object row = FromJson(table[k], rowType);
                    idOf.SetValue(row, Convert.ChangeType(k, idOf.PropertyType), null);
                    ((IList)list.GetValue(reply, null)).Add(row);
                }
            }
        return reply;
    }
}
