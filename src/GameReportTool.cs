/*
 * Sends payment-flow progress to a report server. SendPayStep sets the shared static sendType and
 * gathers the step number, the stored OrderID and Product_id, and player, device and network
 * details. It then starts HttpBugRequest on Driver.Instance, which joins these into a GET URL and
 * logs the reply or error. OrderID and Product_id are static fields that PayTool fills before
 * reporting.
 */
using UnityEngine;
using System;
using System.Collections;

public class GameReportTool 
{
    public enum GameSendType
    {
        PayStep = 88,
    }

    /// <summary>
    /// Read by HttpBugRequest when it builds the URL; SendPayStep sets it just before starting the
    /// coroutine.
    /// </summary>
    static int sendType = 10;

    public enum PayStep
    {
        PayGetOrder = 1, // 1 点击支付
        PayGetOrder_Result = 2, // 1 点击支付
        BuyMoney = 3, // 1 点击支付(进入sdk)
        PayGetResult = 4, //1 sdk运行结果
        ReqGetPayResult = 5, // 1 点击查询
        ReqGetPayResult_Result = 6, // 1 点击查询
        IOSPayResult = 7, // 1 sdk返回(同service端确认验证码)
        IOSPayResult_Result = 8, // 1 sdk返回(同service端确认验证码)
    }

    public static string OrderID = string.Empty;
    public static string Product_id = string.Empty;
	public static void SendPayStep(PayStep step,string param = "")
    {
        sendType = (int)GameSendType.PayStep;           


        string channelid = string.Empty;
        if(!string.IsNullOrEmpty(Umeng.Analytics.ChannelId))
        {
            channelid = Umeng.Analytics.ChannelId;
        }

        // Without a Driver instance to run the coroutine, the step is not reported at all.
        if(Driver.Instance != null)
        {
            // Any reachability other than local-area network, including none, is reported as
            // 2G/3G/4G; only the account, device model and that label are URL-escaped.
            Driver.Instance.StartCoroutine(HttpBugRequest((int)step,
                                                          OrderID,
                                                          Product_id,
                                                          param,
                                                          LocalDataManager.ID,
                                                          Uri.EscapeDataString(LocalDataManager.PlayerAccount),
                                                          Time.realtimeSinceStartup,
                                                          Driver.VERSION,
                                                          channelid,
                                                          Uri.EscapeDataString(SystemInfo.deviceModel).Trim(new char[] { ',' }),
                                                          Application.platform,
                                                          Uri.EscapeDataString(Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork ? "WiFi" : "2G/3G/4G")
                                                          ));
        }

    }    

    static IEnumerator HttpBugRequest(params object[] args)
    {
        string url = "http://report.example/report?type=" + sendType.ToString();

        url += "&params=";
        // Joins the values with commas in argument order, with no trailing comma; this needs at
        // least one argument, and the one caller passes twelve.
        for (int i = 0; i < args.Length - 1; ++i)
        {
                url += args[i].ToString() + ",";
        }
            url += args[args.Length - 1].ToString();

        WWW www = new WWW(url);
        Debuger.Log("[report反馈]" + www.url);
        yield return www;

        if (www.text != null)
            Debuger.Log("[report反馈]" + www.text);

        if (www.error != null)
            Debuger.Log("[report反馈]" + www.error);

    }
}
