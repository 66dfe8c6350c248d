using System;

/// <summary>
/// 宝箱奖励: shows the item of the box won; closing it runs the callback given to Show.
/// </summary>
public class RewardLittlePop : BaseShowPopPanel<RewardLittlePop>
{
    public usercmd.NewBoxInfo Info;

    public static void Show(usercmd.NewBoxInfo info, Action onClose)
    {
        RewardLittlePop pop = Open(onClose);
        pop.Info = info;
        Config.ConfigObj.ShopConfig item = Config.ConfigObj.ShopConfig.getEquip((int)info.ObjId);
        pop.transform.Find("Item").GetComponent<UILabel>().text = item == null ? info.ObjId.ToString() : LanguageManager.GetLanguage(item.Name);
    }
}
