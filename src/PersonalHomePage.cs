using UnityEngine;

/// <summary>
/// 个人主页: the popup lt_zhuyebt for the player m_playerID; on opening it asks the relation counts and
/// SetStat shows them. AlbumClick opens the album of the player whose page it is.
/// </summary>
public class PersonalHomePage : BaseUIPopPanel
{
    public static PersonalHomePage Instance;
    public static ulong m_playerID;

    public override void Awake()
    {
        base.Awake();
        Instance = this;
    }

    public override void Open()
    {
        base.Open();
        transform.Find("Id").GetComponent<UILabel>().text = m_playerID.ToString();
        NetworkUpdater.instance.HttpReRelationStat(PlayerHandle.Instance.PersonalHome);
    }

    public void SetStat()
    {
        usercmd.RetRelationStat stat = UINetData.Instance.RelationStat;
        transform.Find("Stat").GetComponent<UILabel>().text = LanguageManager.GetLanguage("home_stat", stat.FollowNum, stat.FansNum, stat.StarNum);
    }

    public enum HomePageType
    {
        PlayerMainHomePage,
        PhotoHomePage,
    }

    public HomePageType m_HomePageType;

    public PlayerMainHomePage m_PlayerMainHomePage = new PlayerMainHomePage();

    private PhotoHomePage photoPage;

    /// <summary>Shows the album (built from the prefab "PhotoHomePage" on first use), loaded afresh.</summary>
    public void AlbumClick()
    {
        if (photoPage == null)
        {
            GameObject go = ResManager.GetGameObj("PhotoHomePage");
            go.transform.parent = transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            photoPage = go.GetComponent<PhotoHomePage>();
        }
        m_PlayerMainHomePage.SetPlayer(m_playerID);
        photoPage.OnClose();
        photoPage.playerid = m_playerID;
        photoPage.OnShow();
    }
}

/// <summary>The main tab of the home page: the shown player's details.</summary>
public class PlayerMainHomePage
{
    public usercmd.RetDetailInfo m_detailInfo;

    /// <summary>The player's own details, or for another player the name known from the ladder.</summary>
    public void SetPlayer(ulong id)
    {
        usercmd.RLadderInfo ladder;
        if (id == LocalDataManager.ID && UINetData.Instance.SelfPlayerDetailInfo != null)
            m_detailInfo = UINetData.Instance.SelfPlayerDetailInfo;
        else if (m_detailInfo == null || m_detailInfo.Id != id)
            m_detailInfo = new usercmd.RetDetailInfo { Id = id, Account = UINetData.FriendLadderInfoDic.TryGetValue(id, out ladder) ? ladder.Account : id.ToString() };
    }
}
