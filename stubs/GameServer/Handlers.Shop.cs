// Stand-in for the game's sign-in and shop purchase, written for this project: the signed days of
// each player (store key "Signin" of a profile: the first sign-in as Unix seconds, the days signed as
// yyyy-MM-dd), the sign-in of a day with its reward (the day's CheckinConfig item), and buying a shop
// item with in-game currency (ShopConfig's price; MoneyType 1 from "Money", else from "EMoney").
// Rewards and purchases join the profile's "Shop" objects; the Candy Beans reward adds to "Money".
using System;
using Config.ConfigObj;
using LitJson;
using UnityNetwork;

public partial class GameServer
{
    public const uint ErrSigned = 130;
    public const uint ErrNoMoney = 131;
    public const uint ErrOwned = 132;
    public const uint ErrNotOnSale = 133;
    /// <summary>The sign-in reward that is the Candy Beans, the currency MoneyType 1 prices are paid from.</summary>
    const int CandyBeans = 1002;

    partial void AddShopHandlers()
    {
        // a0, a1: the year and month asked for.
        Lobby(MessageData.ReqSigninInfo, (c, id, p) =>
        {
            JsonData s = SigninOf(p);
            int year = int.Parse(c.Arg(0)), month = int.Parse(c.Arg(1));
            usercmd.SigninInfo info = new usercmd.SigninInfo { FirstTime = (int)s["FirstTime"] };
            foreach (JsonData day in s["Days"])
            {
                DateTime d = DateTime.Parse((string)day);
                if (d.Year == year && d.Month == month)
                    info.CurDays.Add(d.Day);
            }
            info.SigninNum = info.CurDays.Count;
            // Missed: the days of the month before today, from the first sign-in on, not signed.
            DateTime first = info.FirstTime == 0 ? DateTime.Today : DateTimeOffset.FromUnixTimeSeconds(info.FirstTime).LocalDateTime.Date;
            for (DateTime d = new DateTime(year, month, 1); d.Month == month && d < DateTime.Today; d = d.AddDays(1))
                if (d >= first && !info.CurDays.Contains(d.Day))
                    info.LeakNum++;
            return info;
        });
        // a0, a1, a2: the year, month and day signed.
        Lobby(MessageData.ReqAddSignin, (c, id, p) =>
        {
            JsonData s = SigninOf(p);
            DateTime day = new DateTime(int.Parse(c.Arg(0)), int.Parse(c.Arg(1)), int.Parse(c.Arg(2)));
            if (Has(s["Days"], day.ToString("yyyy-MM-dd")))
                return Error(ErrSigned);
            s["Days"].Add(day.ToString("yyyy-MM-dd"));
            if ((int)s["FirstTime"] == 0)
                s["FirstTime"] = (int)DateTimeOffset.Now.ToUnixTimeSeconds();
            int reward = CheckinConfig.CheckinYearDic[day.Year][day.Month - 1].Days[day.Day - 1].Normal.ID;
            if (reward == CandyBeans)
                p["Shop"]["Money"] = (p["Shop"].Keys.Contains("Money") ? (int)p["Shop"]["Money"] : 0) + 1;
            else
                AddWidget(p["Shop"], ShopConfig.getEquip(reward));
            usercmd.RetAddSignin ret = new usercmd.RetAddSignin();
            ret.Objs.Add(new usercmd.ObjNode { Id = (uint)reward, Num = 1 });
            return ret;
        });
        // a0: the item id.
        Lobby(MessageData.ReqBuyWidget, (c, id, p) =>
        {
            ShopConfig sc = ShopConfig.getEquip(int.Parse(c.Arg(0)));
            if (sc == null || sc.MoneyType == 0)
                return Error(ErrNotFound);
            // A limited sale judged as the client's ShopUIPanel.CheckStartBuy does.
            if (sc.Limit > 0 && DateTime.Now < sc.StartTime)
                return Error(ErrNotOnSale);
            string money = sc.MoneyType == 1 ? "Money" : "EMoney";
            JsonData shop = p["Shop"];
            foreach (JsonData o in shop.Keys.Contains("Objects") ? shop["Objects"] : NewArray())
                if ((int)o["Id"] == sc.Id && sc.UseTime == 0)
                    return Error(ErrOwned);
            int have = shop.Keys.Contains(money) ? (int)shop[money] : 0;
            if (have < sc.Money)
                return Error(ErrNoMoney);
            shop[money] = have - sc.Money;
            AddWidget(shop, sc);
            return Proto<usercmd.RetWidgetShop>(shop);
        });
    }

    /// <summary>A profile's sign-ins, made empty on first use.</summary>
    static JsonData SigninOf(JsonData profile)
    {
        if (!profile.Keys.Contains("Signin"))
            profile["Signin"] = JsonMapper.ToObject("{\"FirstTime\":0,\"Days\":[]}");
        return profile["Signin"];
    }

    /// <summary>One more of an item in a shop's objects; a new one is owned (State 1) for its use time (Cd, seconds).</summary>
    static void AddWidget(JsonData shop, ShopConfig sc)
    {
        if (!shop.Keys.Contains("Objects"))
            shop["Objects"] = NewArray();
        foreach (JsonData o in shop["Objects"])
            if ((int)o["Id"] == sc.Id)
            {
                o["Num"] = (int)o["Num"] + 1;
                return;
            }
        JsonData node = JsonMapper.ToObject("{\"Num\":1,\"State\":1}");
        node["Id"] = sc.Id;
        node["Cd"] = sc.UseTime;
        shop["Objects"].Add(node);
    }
}
