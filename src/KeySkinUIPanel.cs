/// <summary>
/// 名字皮肤: the popup KeyNameSkinPop shows the key name of the avatar IconID.
/// </summary>
public class KeySkinUIPanel : BaseUIPopPanel
{
    public static int IconID;

    public override void Open()
    {
        base.Open();
        Config.ConfigObj.IconConfig icon = Config.ConfigObj.IconConfig.Get(IconID);
        Config.ConfigObj.ShopConfig item = icon == null || icon.ShopIDList.Count == 0 ? null : Config.ConfigObj.ShopConfig.getEquip(icon.ShopIDList[0]);
        transform.Find("Title").GetComponent<UILabel>().text = item == null ? string.Empty : LanguageManager.GetLanguage(item.KeyName);
    }
}
