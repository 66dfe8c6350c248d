// Stand-in for the game's purchase, Facebook-account and report servers, written for this project:
// the order request (store key "orders"), the Facebook bind and password reset ("facebook": Facebook
// id to user id) and the pay-step report endpoint of report.example, reached through the http_proxy
// setting (each report kept under "reports"). No payment is ever confirmed here.
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using LitJson;
using UnityNetwork;

public partial class GameServer
{
    public const uint ErrBadOrder = 71;
    public const uint ErrFacebookToken = 72;
    public const uint ErrFacebookNotBound = 73;
    public const uint ErrFacebookTaken = 74;

    /// <summary>The host named in GameReportTool's URL.</summary>
    public const string ReportHost = "report.example";

    partial void AddPayHandlers()
    {
        LoggedIn(MessageData.PayGetOrder, PayGetOrder);
        LoggedIn(MessageData.ReqBindFB, BindFB);
        HttpHandlers[MessageData.ReqChangePasswdFB] = ChangePasswdFB;
        PathHandlers["/report"] = Report;
    }

    /// <summary>
    /// An order for a logged-in user: a0..a10 = vendor, language, amount, pay code, product id, product
    /// name, device, trace, keychain id, extra2, vendor parameters. Answers the order id and the
    /// store's data (Extra, JSON).
    /// </summary>
    object PayGetOrder(HttpCall c, string me)
    {
        int amount;
        if (!int.TryParse(c.Arg(2), out amount) || amount <= 0 || string.IsNullOrEmpty(c.Arg(4)))
            return Error(ErrBadOrder);
        JsonData orders = Store["orders"];
        string id = "ORD" + (orders.Count + 1).ToString("D6");
        JsonData order = new JsonData();
        order["OrderId"] = id;
        order["UserId"] = me;
        string[] names = { "Vendor", "Vendor_Lang", "Amount", "PayCode", "Product_id", "Product_name", "Device_id", "Trace", "Extra", "Extra2", "Vendor_params" };
        for (int i = 0; i < names.Length; i++)
            order[names[i]] = c.Arg(i) ?? "";
        order["Paid"] = false;
        orders.Add(order);
        JsonData extra = new JsonData();
        extra["orderId"] = id;
        extra["productId"] = c.Arg(4);
        extra["amount"] = amount;
        return new usercmd.ReqGetOrder { OrderId = id, Extra = extra.ToJson() };
    }

    /// <summary>Binds the logged-in user to a0 (Facebook id, a1 its token) and sets the password MD5 a3; RetCode 0 on success.</summary>
    object BindFB(HttpCall c, string me)
    {
        string fbId = c.Arg(0) ?? "";
        // The stand-in has no Facebook to ask: any token that is there is taken as valid.
        if (fbId.Length == 0 || string.IsNullOrEmpty(c.Arg(1)))
            return Error(ErrFacebookToken);
        JsonData fb = Store["facebook"];
        if (fb.Keys.Contains(fbId) && fb[fbId].ToString() != me)
            return Error(ErrFacebookTaken);
        fb[fbId] = int.Parse(me);
        SetPasswordMd5(AccountOf((string)Store["users"][me]["Account"]), c.Arg(3) ?? "");
        return Error(0);
    }

    /// <summary>Sets the password MD5 a2 on the account bound to Facebook id a0 (token a1); answers the account.</summary>
    object ChangePasswdFB(HttpCall c)
    {
        string fbId = c.Arg(0) ?? "";
        if (fbId.Length == 0 || string.IsNullOrEmpty(c.Arg(1)))
            return Error(ErrFacebookToken);
        if (!Store["facebook"].Keys.Contains(fbId))
            return Error(ErrFacebookNotBound);
        string account = (string)Store["users"][Store["facebook"][fbId].ToString()]["Account"];
        SetPasswordMd5(AccountOf(account), c.Arg(2) ?? "");
        return new usercmd.RetResetPassword { Account = account };
    }

    /// <summary>A report of report.example (GET /report?type=T&amp;params=a,b,..), kept as { Type, Params }.</summary>
    byte[] Report(HttpCall c)
    {
        string host;
        string type;
        if (!c.Headers.TryGetValue("Host", out host) || host.Split(':')[0] != ReportHost || !c.Form.TryGetValue("type", out type))
        {
            c.Status = 404;
            return new byte[0];
        }
        JsonData report = new JsonData();
        report["Type"] = int.Parse(type);
        string p;
        report["Params"] = c.Form.TryGetValue("params", out p) ? p : "";
        Store["reports"].Add(report);
        return Encoding.ASCII.GetBytes("ok");
    }

    JsonData AccountOf(string account)
    {
        JsonData accounts = Store["accounts"];
        return accounts.Keys.Contains(account) ? accounts[account] : null;
    }

    /// <summary>After a bind or a reset the account keeps only the MD5 of its password, which the login checks.</summary>
    static void SetPasswordMd5(JsonData account, string md5)
    {
        account["PasswordMd5"] = md5;
        ((IDictionary)account).Remove("Password");
    }

    /// <summary>The account's password, or after a bind or a reset its MD5, is password's.</summary>
    static bool PasswordMatches(JsonData account, string password)
    {
        return account.Keys.Contains("PasswordMd5") ? Md5(password) == (string)account["PasswordMd5"] : (string)account["Password"] == password;
    }

    static string Md5(string text)
    {
        using (MD5 md5 = MD5.Create())
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                sb.Append(b.ToString("x2"));
            return sb.ToString();
        }
    }
}
