using UnityEngine;

/// <summary>
/// 快速改名: opened when the account name fails the word check; shows the account to change.
/// </summary>
public class QuickModifyUserNamePopPanel : MonoBehaviour
{
    static QuickModifyUserNamePopPanel instance;

    public static void Show()
    {
        if (instance == null)
            instance = GameUtils.GetUIItem<QuickModifyUserNamePopPanel>(UICenter.instance.Root);
        instance.transform.Find("Account").GetComponent<UILabel>().text = LocalDataManager.PlayerAccount;
        instance.gameObject.SetActive(true);
    }
}
