using System.Collections.Generic;

namespace Config.ConfigObj
{
    /// <summary>
    /// Key-name avatar icons: ShopIDList holds the ShopConfig level groups (see ShopConfig.EquipLevelDic) that
    /// belong to the icon.
    /// </summary>
    public class IconConfig
    {
        public int Id;
        public List<int> ShopIDList = new List<int>();

        private static Dictionary<int, IconConfig> rows;

        public static Dictionary<int, IconConfig> Get()
        {
            return ConfigManager.Rows(ref rows, "IconConfig", row => row.Id);
        }

        /// <summary>The icon with this id, or null.</summary>
        public static IconConfig Get(int id)
        {
            IconConfig r;
            Get().TryGetValue(id, out r);
            return r;
        }
    }
}
