/// <summary>
/// 快速改名: opened when the account name fails the word check; shows the account to change, and OK
/// renames it to the typed name.
/// </summary>
public class QuickModifyUserNamePopPanel : BaseShowPopPanel<QuickModifyUserNamePopPanel>
{
    public static void Show()
    {
        Open().transform.Find("Account").GetComponent<UILabel>().text = LocalDataManager.PlayerAccount;
    }

    protected override void Awake()
    {
        base.Awake();
        transform.Find("OKButton").gameObject.AddComponent<MyUIButtonListener>().onClick = go =>
            ChangeNamePopPanel.ChangeAccount(transform.Find("Input").GetComponent<UIInput>().value, () => gameObject.SetActive(false));
    }
}
