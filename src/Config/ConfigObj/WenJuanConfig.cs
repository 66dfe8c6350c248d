using System.Collections.Generic;

namespace Config.ConfigObj
{
    /// <summary>
    /// Survey questions: Id is shown before the question, answer holds the '|'-separated choices, option 0 is
    /// single choice and anything else multiple choice.
    /// </summary>
    public class WenJuanConfig
    {
        public int Id;
        public string question;
        public string answer;
        public int option;

        private static List<WenJuanConfig> rows;

        /// <summary>The questions in table order.</summary>
        public static List<WenJuanConfig> Get()
        {
            if (rows == null)
                rows = ConfigManager.Load<List<WenJuanConfig>>("WenJuanConfig");
            return rows;
        }
    }
}
