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
        gameObject.AddComponent<GameLogTool>().EnabelTool = true;
        GameObject uiRoot = ResManager.GetGameObj("UI Root");
        LanguageManager.FilterUILable(uiRoot.transform);
    }

    void Update()
    {
        NetManager.instance.Update();
        NetManager.instanceTeam.UpdateByTeam();
        NetManager.UdpUpdate();
    }

    void OnApplicationQuit()
    {
        NetManager.ClearAll();
        NetManager.instance.Destory();
        NetManager.instanceTeam.Destory();
    }
}
