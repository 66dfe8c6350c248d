/// <summary>
/// 邀请类型: a room on the team server, or a clan battle.
/// </summary>
public enum InvideType
{
    Team,
    Corp,
}

/// <summary>
/// 邀请界面: the popup InvidedPanel, in the flow curInvideType.
/// </summary>
public class InvidedPanel : BaseUIPopPanel
{
    public static InvideType curInvideType;

    public override void Open()
    {
        base.Open();
        transform.Find("Type").GetComponent<UILabel>().text = curInvideType.ToString();
    }
}
