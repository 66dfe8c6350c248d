/*
 * Runs the in-app purchase flow. GetOrdId stores the chosen config, shows a loading mask and asks
 * the server for an order. Its callback checks the returned OrderId and Extra, then BuyMoney hands
 * a pipe-joined order string and the server's Extra to the Android activity. Each stage is
 * reported through GameReportTool, which reads the OrderID and Product_id set here. Separately,
 * ParseProductList fills a product-to-local-price table that GetProductPrice prefers over the
 * localized configured price.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Config.ConfigObj;
using Config;

public class PayTool  {

    public static string OrderId = string.Empty;
    /// <summary>
    /// Set by GetOrdId before its null check, so a null config also replaces the previous one.
    /// </summary>
    public static Config.ConfigObj.MushroomConfig currConfig = null;
    public static string BackProduct_id = string.Empty;
    public static int BackPanelType = 1;

    static System.Action pe = null;

    //本地货币价格
    static Dictionary<string, string> LocalPriceDic = new Dictionary<string, string>();

    public static void GetOrdId(Config.ConfigObj.MushroomConfig config , int _panelType = 0)
    {
        currConfig = config;
        // BackPanelType is overwritten on every call and defaults to 0 here, although the field
        // starts at 1.
        BackPanelType = _panelType;

        if (currConfig == null)
        {
            PopMessageUIItem.Show(LanguageManager.GetLanguage(7944, string.Empty), PopMessageUIItem.PopType.Success, false);
            return;
        }

        //////////参数预备///////////////////////
        string Vendor = "norravel"; //开发商（默认ztgame） 

        string Vendor_Lang = "1"; //中英繁

        int Amount = config.Price; //单位为人民币 元的个数

        int payCode = 2;  //微信（1)  支付宝(2)  的选择
        payCode = 2;
        string Product_id = config.Product_id;  //道具ID
        string Product_name = config.Product_name;//道具名
        string Device_id = Uri.EscapeDataString(SystemInfo.deviceModel).Trim(new char[]{','}); //安卓机型或IOS机型
        string Trace = NetworkUpdater.instance.GetDeviceInfo();
        string Extra = NetworkUpdater.instance.GetKeyChainID();
        string Extra2 = string.Empty;
        string Vendor_params = "1.1.1";

        // Vendor_params defaults to 1.1.1; the TestChannel and yingyongbao channels send 1.1.0 and
        // 1.1.2.
        if (GameData.IsSelectChannel("TestChannel"))
        {
            Vendor_params = "1.1.0";
        }
        else if (GameData.IsSelectChannel("yingyongbao"))
        {
            Vendor_params = "1.1.2";
        }

        int Product_Price = config.Product_Price; //道具原价
        int Product_Count = 1;  //道具数量
        //////////参数预备/////////////////////

        Debuger.Log("Vendor_params:" + Vendor_params);

        string MoneyName = config.MoneyName;

        //显示遮罩
        ChongZhiLoadingPanel.Show(0);

        //调用网络——发送订单请求
        NetworkUpdater.instance.PayGetOrder((usercmd.ReqGetOrder info, usercmd.RetErrorMsg err) => 
                                            {
                                                // On success the mask is not hidden in this
                                                // callback; only the failure paths hide it.
                                                if (info  != null)
                                                {
                                                    // An empty OrderId or Extra stops the purchase after
                                                    // a popup and hides the mask, without a report.
                                                    if (string.IsNullOrEmpty(info.OrderId))
                                                    {
                                                        ChongZhiLoadingPanel.Hide();
                                                        PopMessageUIItem.Show("支付参数为空(0)", PopMessageUIItem.PopType.Success, false);
                                                        return;
                                                    }
                                                    if (string.IsNullOrEmpty(info.Extra))
                                                    {
                                                        ChongZhiLoadingPanel.Hide();
                                                        PopMessageUIItem.Show("支付参数为空(1)", PopMessageUIItem.PopType.Success, false);
                                                        return;
                                                    }

                                                    Debug.Log("PayGetOrder:" + info.OrderId + " Extra: " + info.Extra);
                                                    
                                                    OrderId = info.OrderId;
                                                    
                                                    // Fields are joined by | and end with the client's
                                                    // keychain Extra and the order id. For example,
                                                    // Amount 6, product p1, name Gem, money name CNY,
                                                    // Extra k and order o9 give 6|p1|Gem|CNY|k|o9.
                                                    string payinfo = Amount.ToString() + "|" + Product_id + "|" + Product_name + "|" + MoneyName + "|" + Extra + "|" + info.OrderId; 
                                                    
                                                    // The server's Extra, not the local keychain value,
                                                    // goes to the platform call as the second string.
                                                    string jsonStr = info.Extra;
                                                    
                                                    BuyMoney(payinfo, jsonStr, Product_id, Product_name, Product_Price, Product_Count);

                                                    // GameReportTool.OrderID is set only after BuyMoney
                                                    // has been called, just before the
                                                    // PayGetOrder_Result report.
                                                    GameReportTool.OrderID = info.OrderId;
                                                    GameReportTool.SendPayStep(GameReportTool.PayStep.PayGetOrder_Result);

                                                }
                                                else
                                                {
                                                    ChongZhiLoadingPanel.Hide();

                                                    // A null info with no error object hides the mask
                                                    // but reports nothing.
                                                    if (err != null)
                                                    {
                                                        GameReportTool.SendPayStep(GameReportTool.PayStep.PayGetOrder_Result, err.RetCode.ToString());
                                                    }
                                                    
                                                }

                                            }, Vendor, Vendor_Lang, Amount, payCode, Product_id, 
                                            Product_name, Device_id, Trace, Extra, Extra2, Vendor_params);

        // This report is issued right after the request call, without waiting for the callback.
        GameReportTool.Product_id = Product_id;
        GameReportTool.SendPayStep(GameReportTool.PayStep.PayGetOrder);
    }



    static void BuyMoney(string payInfoStr, string jsonStr, string Product_id, string Product_name, int Product_Price, int Product_Count)
    {
        // Calls BuyMoney(payInfoStr, jsonStr) on the current Unity Android activity through the
        // UnityPlayer class.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        if (jc != null)
        {
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if ( currentActivity != null)
            {
                currentActivity.Call("BuyMoney", payInfoStr, jsonStr);
            }
        }

        // The BuyMoney report is queued through Loom rather than sent inline.
        Loom.QueueOnMainThread(() =>
        {
            GameReportTool.SendPayStep(GameReportTool.PayStep.BuyMoney);
        }, 0.1f);
    }

    public static void LoadProductList()
    {
        // A LoadProductList config whose Key is "0" makes this return at once.
        if (ConfigManager.Instance.GetGameConfig("LoadProductList") != null &&
            ConfigManager.Instance.GetGameConfig("LoadProductList").Key == "0")
        {
            return;
        }
    }

    public static void ParseProductList(string productListStr)
    {
        if (!string.IsNullOrEmpty(productListStr))
        {
            // Expects id|price entries separated by #, so "g1|CN6.00#g2|12.00" maps g1 to 6.00 and
            // g2 to 12.00. Empty entries and entries without a | are skipped, and fields past the
            // second are ignored.
            string[] productArr = productListStr.Split('#');
            foreach (string item in productArr)
            {
                if (!string.IsNullOrEmpty(item))
                {
                    string[] product = item.Split('|');
                    if (product.Length >= 2)
                    {
                        // Replace strips every occurrence of CN, not only a leading one.
                        string price = product[1].Replace("CN", string.Empty);
                        // A list parsed again replaces the prices it names.
                        LocalPriceDic[product[0]] = price;
                    } 
                }                
            }            
        }
    }

    public static string GetProductPrice(MushroomConfig Info)
    {
        string price = string.Empty;
        if (Info != null)
        {
            // Starts from localized text 4842 given the configured Price, and uses the parsed
            // local price instead when one exists for the product; a null Info gives an empty
            // string.
            price = LanguageManager.GetLanguage(4842, Info.Price);
            if (LocalPriceDic.ContainsKey(Info.Product_id))
            {
                price = LocalPriceDic[Info.Product_id];
            }
        }
        return price;
    }
}
