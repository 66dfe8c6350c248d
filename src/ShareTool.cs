using UnityEngine;

/// <summary>
/// 分享: after login QRInit takes the player's saved short share link, or asks the game server for it once.
/// </summary>
public class ShareTool
{
    private static ShareTool instance;

    public static ShareTool Instance
    {
        get
        {
            if (instance == null)
                instance = new ShareTool();
            return instance;
        }
    }

    public string ShortQRShareUrl = string.Empty;
    public Texture2D CurrTexture2D;

    public void QRInit()
    {
        string account = LocalDataManager.PlayerAccount;
        ShortQRShareUrl = LocalDataManager.GetShortLink(account);
        if (ShortQRShareUrl.Length > 0)
            return;
        NetworkUpdater.instance.GetShareLink((link, err) =>
        {
            if (link == null || string.IsNullOrEmpty(link.Address))
                return;
            LocalDataManager.SetShortLink(account, link.Address);
            if (account == LocalDataManager.PlayerAccount)
                ShortQRShareUrl = link.Address;
        });
    }
}
