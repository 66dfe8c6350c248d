using System.Collections;
using System.Reflection;
using System.Text;

/// <summary>
/// 排行榜: draws the page Page from the rank lists kept in UINetData, one "rank. name" line a row.
/// Pages: 0 eat, 1 MVP, 2 fans, 3 flowers, 4 stars, 5 level, 6 medal, 7 love, 8 clan cups, 9 clan fans.
/// </summary>
public class RankPanel : BaseUIPanel
{
    public const int LevelPage = 5;
    public static RankPanel Instance;

    public int Page = LevelPage;

    public override void Awake()
    {
        base.Awake();
        Instance = this;
        transform.Find("BackButton").gameObject.AddComponent<MyUIButtonListener>().onClick = go => UICenter.instance.ChangePanel(UIPanelType.GameName);
        string[] pages = { "EatButton", "MvpButton", "FansButton", "FlowerButton", "StarButton",
            "LevelButton", "MedalButton", "LoveButton", "ClanCupButton", "ClanFansButton" };
        for (int i = 0; i < pages.Length; i++)
        {
            int page = i;
            transform.Find("Pages/" + pages[i]).gameObject.AddComponent<MyUIButtonListener>().onClick = go => ShowPage(page);
        }
    }

    /// <summary>Makes page the current page and asks for its list; the reply redraws it.</summary>
    void ShowPage(int page)
    {
        Page = page;
        NetworkUpdater n = NetworkUpdater.instance;
        PlayerHandle h = PlayerHandle.Instance;
        switch (page)
        {
            case 0: n.RetEatNumRankList(h.RequestEatNumRankList); break;
            case 1: n.RetMvpNumRankList(h.RequestMvpNumRankList); break;
            case 2: n.RetFansNumRankList(h.RequestFanNumRankList); break;
            case 3: n.RetFlowersRankList(h.RequestHuaNumRankList); break;
            case 4: n.RetStarsNumRankList(h.RequestStarNumRankList); break;
            case LevelPage: n.RetGLevelRankList(h.RequestLevelRankList, 2); break;
            case 6: n.RetMedalRankList(h.RequestChuanQiRankList); break;
            case 7: n.RetLoveNumRankList(h.RequestLoveRankList); break;
            case 8: n.RetCorpCupRankList(h.RequestCorpCupRankList); break;
            case 9: n.RetCorpFansRankList(h.RequestCorpFansRankList); break;
        }
    }

    /// <summary>Back to the level page, which the lobby opens with.</summary>
    public void Reset()
    {
        Page = LevelPage;
        UpdatePage();
    }

    public void UpdatePage()
    {
        UINetData d = UINetData.Instance;
        object[] lists = { d.EatNumList, d.MVPNumList, d.FanNumList, d.HuaNumList, d.StarNumList, d.LevelRankList,
            d.ChuanQiRankList, d.LoveRankList, d.CorpCupRankList, d.CorpFansRankList };
        transform.Find("List").GetComponent<UILabel>().text = ListText(lists[Page]);
    }

    /// <summary>The rows of a reply (or of its list member), each by its Account, CorpName, Name or Msg.</summary>
    public static string ListText(object reply)
    {
        if (reply == null)
            return string.Empty;
        IEnumerable rows = reply as IEnumerable;
        foreach (PropertyInfo p in reply.GetType().GetProperties())
            if (rows == null && typeof(IList).IsAssignableFrom(p.PropertyType))
                rows = (IEnumerable)p.GetValue(reply, null);
        if (rows == null)
            return string.Empty;
        StringBuilder sb = new StringBuilder();
        int rank = 0;
        foreach (object row in rows)
        {
            string name = string.Empty;
            foreach (string member in new[] { "Account", "CorpName", "Name", "Msg" })
            {
                PropertyInfo p = row.GetType().GetProperty(member);
                if (p != null)
                {
                    name = System.Convert.ToString(p.GetValue(row, null));
                    break;
                }
            }
            sb.Append(++rank).Append(". ").Append(name).Append('\n');
        }
        return sb.ToString().TrimEnd('\n');
    }
}
