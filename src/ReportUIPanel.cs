using UnityEngine;

/// <summary>Report category; the photo report is type 1 on the wire.</summary>
public enum ReprotType
{
    Photo = 1,
}

/// <summary>
/// Report dialog for one target (a photo and its owner's account). OK sends the report and keeps the
/// target in the reported cache, so the next report check answers at once.
/// </summary>
public class ReportUIPanel : MonoBehaviour
{
    public ReprotType Type;
    public string TargetId;
    public string Account;

    public static void Show(ReprotType type, string id, string account)
    {
        ReportUIPanel panel = GameUtils.GetUIItem<ReportUIPanel>(UICenter.instance.Root);
        panel.Type = type;
        panel.TargetId = id;
        panel.Account = account;
        panel.transform.Find("Title").GetComponent<UILabel>().text = LanguageManager.GetLanguage(1882) + ": " + account;
    }

    void Awake()
    {
        transform.Find("OK").gameObject.AddComponent<MyUIButtonListener>().onClick = go =>
        {
            NetworkUpdater.instance.Report(null, (int)Type, TargetId, Account);
            UINetData.Instance.AddReported(TargetId);
            Destroy(gameObject);
        };
        transform.Find("Cancel").gameObject.AddComponent<MyUIButtonListener>().onClick = go => Destroy(gameObject);
    }
}
