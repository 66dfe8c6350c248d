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

        /// <summary>The icon with this id, or null.</summary>
        public static IconConfig Get(int id)
        {
            if (rows == null)
            {
                rows = new Dictionary<int, IconConfig>();
                foreach (IconConfig row in ConfigManager.Load<List<IconConfig>>("IconConfig"))
                    rows[row.Id] = row;
            }
            IconConfig r;
            rows.TryGetValue(id, out r);
            return r;
        }
    }
}
