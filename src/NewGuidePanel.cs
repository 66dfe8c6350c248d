/// <summary>
/// 新手引导: a first game starts here; when the guide is done the player logs in with loginName.
/// </summary>
public class NewGuidePanel : BaseUIPanel
{
    public static string loginName;

    public override void Awake()
    {
        base.Awake();
        transform.Find("DoneButton").gameObject.AddComponent<MyUIButtonListener>().onClick = go => NetworkUpdater.instance.Login(loginName);
    }

    public override void Open()
    {
        base.Open();
        transform.Find("Name").GetComponent<UILabel>().text = loginName;
    }
}
