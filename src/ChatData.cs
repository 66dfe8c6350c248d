using System.Collections.Generic;
using UnityEngine;

namespace chatspace
{
    /// <summary>
    /// 聊天数据: LocalDataInit loads the player's saved chat lines (PlayerPrefs "Chat&lt;id&gt;", one a line).
    /// </summary>
    public class ChatData
    {
        public List<string> History = new List<string>();

        public void LocalDataInit()
        {
            History.Clear();
            string saved = PlayerPrefs.GetString("Chat" + LocalDataManager.ID, string.Empty);
            if (saved.Length > 0)
                History.AddRange(saved.Split('\n'));
        }
    }
}
