/// <summary>
/// 好友界面: draws one page from the lists kept in UINetData: 0 follows (opened first), 1 fans, 2 black list, 3 bans.
/// </summary>
public class RelationPanel : BaseUIPanel
{
    public static RelationPanel Instance;

    public int Page;

    public override void Awake()
    {
        base.Awake();
        Instance = this;
        transform.Find("BackButton").gameObject.AddComponent<MyUIButtonListener>().onClick = go => UICenter.instance.ChangePanel(UIPanelType.GameName);
        string[] pages = { "FollowButton", "FansButton", "BlackButton", "BansButton" };
        for (int i = 0; i < pages.Length; i++)
        {
            int page = i;
            transform.Find("Pages/" + pages[i]).gameObject.AddComponent<MyUIButtonListener>().onClick = go =>
            {
                Page = page;
                ReQuestCurPage();
            };
        }
    }

    public override void Open()
    {
        base.Open();
        Page = 0;
        InitAttention();
    }

    /// <summary>Asks the current page's list again; the reply redraws the page.</summary>
    public void ReQuestCurPage()
    {
        switch (Page)
        {
            case 0: NetworkUpdater.instance.HttpReqFriendOrFollowList(PlayerHandle.Instance.OnFollowList, 0, 100); break;
            case 1: NetworkUpdater.instance.RetFansList(PlayerHandle.Instance.OnFansList); break;
            case 2: NetworkUpdater.instance.RetBlackList(PlayerHandle.Instance.OnBackList); break;
            case 3: NetworkUpdater.instance.RetBansList(PlayerHandle.Instance.OnBansList); break;
        }
    }

    public void InitAttention()
    {
        Draw(0, UINetData.Instance.WorldRelationList);
    }

    public void DrawFansList(bool reset)
    {
        Draw(1, UINetData.Instance.FanList);
    }

    public void InitBlack()
    {
        Draw(2, UINetData.Instance.BlackList);
    }

    public void DrawBansList(bool reset)
    {
        Draw(3, UINetData.Instance.BansList);
    }

    /// <summary>Draws the list if page is the current page; a reply for a page left since keeps only its list.</summary>
    void Draw(int page, object list)
    {
        if (page == Page)
            transform.Find("List").GetComponent<UILabel>().text = RankPanel.ListText(list);
    }
}
