/// <summary>
/// 个人主页: the popup lt_zhuyebt for the player m_playerID; on opening it asks the relation counts and
/// SetStat shows them. The album tab's members are in PersonalHomePage.Album.cs.
/// </summary>
public partial class PersonalHomePage : BaseUIPopPanel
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
}
