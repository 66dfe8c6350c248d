using System.Collections.Generic;

/// <summary>
/// 名字头像: a name that is the key name of an avatar (IconConfig, the KeyName of its shop items) unlocks it.
/// </summary>
public class CheckIcon
{
    private static CheckIcon instance;

    public static CheckIcon Instance
    {
        get
        {
            if (instance == null)
                instance = new CheckIcon();
            return instance;
        }
    }

    private Dictionary<string, int> keyNames;

    /// <summary>The id of the avatar whose key name is name (white space at the ends ignored), else 0.</summary>
    public int CheckIconWithName(string name)
    {
        if (keyNames == null)
        {
            keyNames = new Dictionary<string, int>();
            foreach (Config.ConfigObj.IconConfig icon in Config.ConfigObj.IconConfig.Get().Values)
                foreach (int group in icon.ShopIDList)
                {
                    Config.ConfigObj.ShopConfig item = Config.ConfigObj.ShopConfig.getEquip(group);
                    if (item != null && item.KeyName != 0)
                        keyNames[LanguageManager.GetLanguage(item.KeyName)] = icon.Id;
                }
        }
        int id;
        return name != null && keyNames.TryGetValue(name.Trim(), out id) ? id : 0;
    }
}
