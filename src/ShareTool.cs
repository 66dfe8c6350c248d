using UnityEngine;

/// <summary>
/// 分享: after login QRInit takes the player's saved short share link.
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

    public void QRInit()
    {
        ShortQRShareUrl = LocalDataManager.GetShortLink(LocalDataManager.PlayerAccount);
    }

    public Texture2D CurrTexture2D;
}
