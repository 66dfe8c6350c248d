/// <summary>
/// 战队主界面: the clan of the player (CorpId, 0 = none).
/// </summary>
public class ZhanDuiMainPanel : BaseShowPopPanel<ZhanDuiMainPanel>
{
    public ulong CorpId;

    public static void Show(ulong corpId)
    {
        ZhanDuiMainPanel panel = Open();
        panel.CorpId = corpId;
        panel.transform.Find("CorpId").GetComponent<UILabel>().text = corpId.ToString();
    }
}
