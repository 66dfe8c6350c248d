/// <summary>
/// 战队创建成功: tells the player the clan was created, keeping the reply it is given.
/// </summary>
public class ZhanDuiCreateOKPop : BaseShowPopPanel<ZhanDuiCreateOKPop>
{
    public object Info;

    public static void Show(object info)
    {
        Open().Info = info;
    }
}
