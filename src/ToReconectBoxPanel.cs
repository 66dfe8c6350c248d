/// <summary>
/// 断线重连: after login, when the server says the player left a game running, asks whether to go back to it;
/// when an HTTP request cannot reach the server, asks whether to log in again.
/// </summary>
public class ToReconectBoxPanel
{
    public static void Show(usercmd.RetCheckConnect msg, usercmd.RetErrorMsg err)
    {
        if (err != null || msg == null || !msg.NeedConn)
            return;
        MessageBoxUIPanel.instance.Open(LanguageManager.GetLanguage("reconnect"),
            () => NetworkUpdater.instance.Login(LocalDataManager.PlayerName), null, true);
    }

    /// <summary>An HTTP request did not reach the server: asks whether to log in again.</summary>
    public static void Show(string error)
    {
        MessageBoxUIPanel.instance.Open(LanguageManager.GetLanguage("reconnect_net"),
            () => NetworkUpdater.instance.HttpReqLogo(PlayerHandle.Instance.OnRecordIDAndAccountLogo), null, true);
    }
}
