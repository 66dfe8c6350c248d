using UnityEngine;

/// <summary>
/// 场景启动对象: creates the game's managers when the scene starts and pumps them each frame.
/// </summary>
public class Driver : MonoBehaviour
{
    public static string VERSION = "1.0.0";

    public static Driver Instance;

    void Awake()
    {
        Instance = this;
        Loom.Initialize();
        gameObject.AddComponent<DXLoad>();
        gameObject.AddComponent<MicPhoneCenterPlugins>();
        gameObject.AddComponent<GameLogTool>().EnabelTool = true;
        GameObject uiRoot = ResManager.GetGameObj("UI Root");
        LanguageManager.FilterUILable(uiRoot.transform);
        LocalDataManager.Init();
        NetManager.instance.OnHttpMsgLoadStart = () => UICenter.instance.ShowHideWaiting(true);
        NetManager.instance.OnHttpMsgLoadOver = () => UICenter.instance.ShowHideWaiting(false);
        NetManager.instance.OnHttpMsgConnectErrCallBack = ToReconectBoxPanel.Show;
        UICenter.instance.ChangePanel(UIPanelType.GameName);
        // The lobby logs in only for a new or changed server: a returning player logs in again here.
        if (LocalDataManager.Server.Length > 0)
            NetworkUpdater.instance.HttpReqLogo(PlayerHandle.Instance.OnRecordIDAndAccountLogo);
    }

    void Update()
    {
        NetManager.instance.Update();
        NetManager.instanceTeam.UpdateByTeam();
        NetManager.UdpUpdate();
    }

    // Native callbacks (UnitySendMessage to this object, one string each), handed on to the static tools.
    // SetFBUserInfo's string is "id|token": the Facebook id, a '|', then the access token.
    void SetFBUserInfo(string idAndToken)
    {
        string[] p = idAndToken.Split(new[] { '|' }, 2);
        FacebookSDKTool.SetFBUserInfo(p[0], p.Length > 1 ? p[1] : string.Empty);
    }

    void FacebookFriendsResult(string json)
    {
        FacebookSDKTool.FacebookFriendsResult(json);
    }

    void ParseProductList(string text)
    {
        PayTool.ParseProductList(text);
    }

    void OnApplicationQuit()
    {
        NetManager.ClearAll();
        UnityNetwork.HttpClient.Quit();
        NetManager.instance.Destory();
        NetManager.instanceTeam.Destory();
    }
}
