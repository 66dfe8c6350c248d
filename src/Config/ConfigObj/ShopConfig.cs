using System;
using System.Collections.Generic;
using UnityEngine;

namespace Config.ConfigObj
{
    /// <summary>
    /// Shop items. EquipType: 2 ball effect, 3 skin, 4 head top, 5 split effect, 6 ribbon, 11 key-name avatar.
    /// Key-name avatars are levelled: Id = group * 10 + level. MoneyType 0 = not sold for currency, 1 = "caidou",
    /// else "bbtang". UseTime is in seconds, 0 = permanent. IsVisiable 0 = hidden until unlocked. Limit &gt; 0 =
    /// on sale only between StartTime and EndTime. Formula = material id -> count, written "id:count|..." in
    /// Config/ShopConfig.json. Name, KeyName, HowtoGet and HowToGetJueBan are language ids.
    /// </summary>
    public class ShopConfig
    {
        public int Id;
        public int EquipType;
        public string Icon;
        public string IconI;
        public int Name;
        public int KeyName;
        public int HowtoGet;
        public int HowToGetJueBan;
        public int MoneyType;
        public int Money;
        public int UseTime;
        public int ShopLevel;
        public int Quality;
        public int IsVisiable = 1;
        public int Limit;
        public DateTime StartTime;
        public DateTime EndTime;
        public Dictionary<int, int> Formula = new Dictionary<int, int>();

        private static Dictionary<int, ShopConfig> rows;
        private static Dictionary<int, Dictionary<int, ShopConfig>> levels;

        /// <summary>Colours of quality 1..5 (white, green, blue, purple, orange).</summary>
        private static readonly Color[] QualityColors =
        {
            Color.white, new Color(0.3f, 0.9f, 0.3f), new Color(0.3f, 0.6f, 1f), new Color(0.8f, 0.4f, 1f), new Color(1f, 0.6f, 0.1f)
        };

        /// <summary>The levels of each levelled item: group -> level -> row.</summary>
        public static Dictionary<int, Dictionary<int, ShopConfig>> EquipLevelDic
        {
            get
            {
                Load();
                return levels;
            }
        }

        /// <summary>The item with this id; a level group's id gives the group's first level; else null.</summary>
        public static ShopConfig getEquip(int id)
        {
            Load();
            ShopConfig row;
            if (rows.TryGetValue(id, out row))
                return row;
            Dictionary<int, ShopConfig> group;
            if (levels.TryGetValue(id, out group) && group.TryGetValue(1, out row))
                return row;
            return null;
        }

        /// <summary>Shows quality (1..5) as a number in its colour; the sprite, if any, gets "pinzhi_&lt;quality&gt;".</summary>
        public static void SetQulityInfo(UISprite sprite, UILabel label, int quality)
        {
            int i = Mathf.Clamp(quality, 1, QualityColors.Length) - 1;
            if (sprite != null)
                sprite.spriteName = "pinzhi_" + (i + 1);
            if (label != null)
            {
                label.text = quality.ToString();
                label.color = QualityColors[i];
            }
        }

        private static void Load()
        {
            if (rows != null)
                return;
            rows = new Dictionary<int, ShopConfig>();
            levels = new Dictionary<int, Dictionary<int, ShopConfig>>();
            foreach (ShopConfig row in ConfigManager.Load<List<ShopConfig>>("ShopConfig"))
            {
                rows[row.Id] = row;
                if (row.EquipType == 11)
                {
                    if (!levels.ContainsKey(row.Id / 10))
                        levels[row.Id / 10] = new Dictionary<int, ShopConfig>();
                    levels[row.Id / 10][row.Id % 10] = row;
                }
            }
        }
    }
}
