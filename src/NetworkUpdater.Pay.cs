using System;
using UnityEngine;
using UnityNetwork;
using usercmd;

/// <summary>
/// Purchase and Facebook requests.
/// </summary>
public partial class NetworkUpdater
{
    /// <summary>Asks the game server for an order; the reply holds the order id and the store's extra data.</summary>
    public void PayGetOrder(Action<ReqGetOrder, RetErrorMsg> callback, string Vendor, string Vendor_Lang, int Amount, int payCode,
        string Product_id, string Product_name, string Device_id, string Trace, string Extra, string Extra2, string Vendor_params)
    {
        HttpReq(MessageData.PayGetOrder, callback, Vendor, Vendor_Lang, Amount, payCode, Product_id, Product_name,
            Device_id, Trace, Extra, Extra2, Vendor_params);
    }

    /// <summary>The device model and memory, sent as the order's trace.</summary>
    public string GetDeviceInfo()
    {
        return SystemInfo.deviceModel + "/" + SystemInfo.systemMemorySize + "MB";
    }

    /// <summary>The device's own id: made once and kept in the settings (the keychain on a phone).</summary>
    public string GetKeyChainID()
    {
        string id = PlayerPrefs.GetString("KeyChainID", string.Empty);
        if (id.Length == 0)
        {
            id = Guid.NewGuid().ToString("N");
            PlayerPrefs.SetString("KeyChainID", id);
        }
        return id;
    }

    /// <summary>Binds the logged-in account to a Facebook id and sets its password; RetCode 0 is success.</summary>
    public void RetBindFB(Action<RetErrorMsg> callback, string fbId, string fbToken, string account, string passwordMd5)
    {
        HttpDo(MessageData.ReqBindFB, callback, fbId, fbToken, account, passwordMd5);
    }

    /// <summary>Sets a new password on the account bound to the Facebook id (no login needed); the reply names the account.</summary>
    public void RetChangePasswdFB(Action<RetResetPassword, RetErrorMsg> callback, string fbId, string fbToken, string passwordMd5)
    {
        NetManager.instance.httpRequestNoLogin(AccountServer, MessageData.ReqChangePasswdFB, callback ?? ((r, e) => { }), fbId, fbToken, passwordMd5);
    }
}
