using System.Collections.Generic;

namespace Config.ConfigObj
{
    /// <summary>
    /// Currency packs sold in the store: Price = whole yuan sent with the order, Product_id / Product_name =
    /// the store product, Product_Price = list price, MoneyName = currency name.
    /// </summary>
    public class MushroomConfig
    {
        public int Id;
        public int Price;
        public string Product_id;
        public string Product_name;
        public int Product_Price;
        public string MoneyName;

        private static Dictionary<int, MushroomConfig> rows;

        /// <summary>The pack with this id, or null.</summary>
        public static MushroomConfig Get(int id)
        {
            MushroomConfig r;
            ConfigManager.Rows(ref rows, "MushroomConfig", row => row.Id).TryGetValue(id, out r);
            return r;
        }
    }
}
