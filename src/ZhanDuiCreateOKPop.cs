using UnityEngine;

/// <summary>
/// 战队创建成功: tells the player the clan was created, keeping the reply it is given.
/// </summary>
public class ZhanDuiCreateOKPop : MonoBehaviour
{
    static ZhanDuiCreateOKPop instance;
    public object Info;

    public static void Show(object info)
    {
        if (instance == null)
            instance = GameUtils.GetUIItem<ZhanDuiCreateOKPop>(UICenter.instance.Root);
        instance.Info = info;
        instance.gameObject.SetActive(true);
    }
}
