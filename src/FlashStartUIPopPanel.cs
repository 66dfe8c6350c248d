/// <summary>
/// 闪电模式开始: the popup FlashStart shows the ticket reply's code.
/// </summary>
public class FlashStartUIPopPanel : BaseUIPopPanel
{
    public static uint ErrCode;

    public override void Open()
    {
        base.Open();
        transform.Find("Code").GetComponent<UILabel>().text = ErrCode.ToString();
    }
}
