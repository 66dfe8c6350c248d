/// <summary>
/// 改名弹窗: the popup ChangeName, set up through its statics before it opens: the mode, the text to start
/// with, and ForceOpen (it cannot be dismissed). OK renames the account to the typed name.
/// </summary>
public class ChangeNamePopPanel : BaseUIPopPanel
{
    public enum ChangeType
    {
        ChangeName,
        ChangeAccount,
    }

    public static bool ForceOpen;
    public static string InputNameString = string.Empty;
    public static ChangeType type;

    public override void Awake()
    {
        base.Awake();
        transform.Find("CloseButton").gameObject.AddComponent<MyUIButtonListener>().onClick = go => UICenter.instance.OpenPopPanel(UIPopPanelType.None);
        transform.Find("OKButton").gameObject.AddComponent<MyUIButtonListener>().onClick = go =>
            ChangeAccount(transform.Find("Input").GetComponent<UIInput>().value, () => UICenter.instance.OpenPopPanel(UIPopPanelType.None));
    }

    /// <summary>
    /// Renames the saved account; once the server takes the name it is saved, the login runs again
    /// and done runs. A refused name shows the server's error.
    /// </summary>
    public static void ChangeAccount(string account, System.Action done)
    {
        NetworkUpdater.instance.ChangeAccount(err =>
        {
            if (err.RetCode != 0)
            {
                NetworkUpdater.ErrCodeTips(err.RetCode);
                return;
            }
            LocalDataManager.PlayerAccount = account;
            NetworkUpdater.instance.HttpReqLogo(PlayerHandle.Instance.OnRecordIDAndAccountLogo);
            done();
        }, account);
    }

    public override void Open()
    {
        base.Open();
        transform.Find("Title").GetComponent<UILabel>().text = LanguageManager.GetLanguage("change_" + type);
        transform.Find("Input").GetComponent<UIInput>().value = InputNameString;
        transform.Find("CloseButton").gameObject.SetActive(!ForceOpen);
    }
}
