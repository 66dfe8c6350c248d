using System;
using System.Collections.Generic;

namespace Config.ConfigObj
{
    /// <summary>
    /// Daily sign-in rewards: CheckinYearDic[year][month - 1].Days[day - 1].Normal.ID is the ShopConfig id of
    /// that day's reward. Config/CheckinConfig.json gives the reward cycle ("Normal": shop ids); the table
    /// covers this year and the next, 31 days a month, day n of a month getting Normal[(n - 1) % count].
    /// </summary>
    public class CheckinConfig
    {
        public class Item
        {
            public int ID;
        }

        public class DayReward
        {
            public Item Normal;
        }

        public class MonthInfo
        {
            public List<DayReward> Days = new List<DayReward>();
        }

        public List<int> Normal = new List<int>();

        private static Dictionary<int, List<MonthInfo>> years;

        public static Dictionary<int, List<MonthInfo>> CheckinYearDic
        {
            get
            {
                if (years == null)
                {
                    CheckinConfig data = ConfigManager.Load<CheckinConfig>("CheckinConfig");
                    years = new Dictionary<int, List<MonthInfo>>();
                    for (int year = DateTime.Now.Year; year <= DateTime.Now.Year + 1; year++)
                    {
                        var months = new List<MonthInfo>();
                        for (int m = 0; m < 12; m++)
                        {
                            var month = new MonthInfo();
                            for (int d = 0; d < 31; d++)
                                month.Days.Add(new DayReward { Normal = new Item { ID = data.Normal[d % data.Normal.Count] } });
                            months.Add(month);
                        }
                        years[year] = months;
                    }
                }
                return years;
            }
        }
    }
}
