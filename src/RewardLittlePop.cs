using System;
using UnityEngine;

/// <summary>
/// 宝箱奖励: shows the item of the box won; closing it runs the callback given to Show.
/// </summary>
public class RewardLittlePop : MonoBehaviour
{
    static RewardLittlePop instance;
    public usercmd.NewBoxInfo Info;
    Action onClose;

    void Awake()
    {
        transform.Find("CloseButton").gameObject.AddComponent<MyUIButtonListener>().onClick = go =>
        {
            gameObject.SetActive(false);
            if (onClose != null)
                onClose();
        };
    }

    public static void Show(usercmd.NewBoxInfo info, Action onClose)
    {
        if (instance == null)
            instance = GameUtils.GetUIItem<RewardLittlePop>(UICenter.instance.Root);
        instance.Info = info;
        instance.onClose = onClose;
        Config.ConfigObj.ShopConfig item = Config.ConfigObj.ShopConfig.getEquip((int)info.ObjId);
        instance.transform.Find("Item").GetComponent<UILabel>().text = item == null ? info.ObjId.ToString() : LanguageManager.GetLanguage(item.Name);
        instance.gameObject.SetActive(true);
    }
}
