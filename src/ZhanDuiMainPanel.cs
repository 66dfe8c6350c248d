using UnityEngine;

/// <summary>
/// 战队主界面: the clan of the player (CorpId, 0 = none).
/// </summary>
public class ZhanDuiMainPanel : MonoBehaviour
{
    static ZhanDuiMainPanel instance;
    public ulong CorpId;

    public static void Show(ulong corpId)
    {
        if (instance == null)
            instance = GameUtils.GetUIItem<ZhanDuiMainPanel>(UICenter.instance.Root);
        instance.CorpId = corpId;
        instance.transform.Find("CorpId").GetComponent<UILabel>().text = corpId.ToString();
        instance.gameObject.SetActive(true);
    }
}
