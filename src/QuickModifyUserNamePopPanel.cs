/// <summary>
/// 快速改名: opened when the account name fails the word check; shows the account to change.
/// </summary>
public class QuickModifyUserNamePopPanel : BaseShowPopPanel<QuickModifyUserNamePopPanel>
{
    public static void Show()
    {
        Open().transform.Find("Account").GetComponent<UILabel>().text = LocalDataManager.PlayerAccount;
    }
}
