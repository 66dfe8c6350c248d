using UnityEngine;

/// <summary>
/// 大厅中部: built from prefab "GameCenterPanel" under UI Root on the first Show. The chat entry shows
/// while the server has team chat; the red dot counts the new relation events.
/// </summary>
public class GameCenterPanel : MonoBehaviour
{
    public static GameCenterPanel Instance;
    static bool chatOpen = true;

    public static bool IsExist
    {
        get { return Instance != null; }
    }

    void Awake()
    {
        Instance = this;
    }

    public static void Show()
    {
        if (Instance == null)
            GameUtils.GetUIItem<GameCenterPanel>(UICenter.instance.Root);
        Instance.gameObject.SetActive(true);
        SetChatOpenClose(chatOpen);
        Instance.RefreshRed();
    }

    public static void Hide()
    {
        if (Instance != null)
            Instance.gameObject.SetActive(false);
    }

    public static void SetChatOpenClose(bool open)
    {
        chatOpen = open;
        if (Instance != null)
            Instance.transform.Find("Chat").gameObject.SetActive(open);
    }

    public void RefreshRed()
    {
        int num = LocalDataManager.AttentionNum + LocalDataManager.FansNum + LocalDataManager.EnemyNum + LocalDataManager.BansNum;
        Transform red = transform.Find("Red");
        red.gameObject.SetActive(num > 0);
        red.GetComponent<UILabel>().text = num.ToString();
    }
}
