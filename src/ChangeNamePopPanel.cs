/// <summary>
/// 改名弹窗: the popup ChangeName, set up through its statics before it opens: the mode, the text to start
/// with, and ForceOpen (it cannot be dismissed).
/// </summary>
public class ChangeNamePopPanel : BaseUIPopPanel
{
    public enum ChangeType
    {
        ChangeName,
        ChangeAccount,
    }

    public static bool ForceOpen;
    public static string InputNameString = string.Empty;
    public static ChangeType type;

    public override void Awake()
    {
        base.Awake();
        transform.Find("CloseButton").gameObject.AddComponent<MyUIButtonListener>().onClick = go => UICenter.instance.OpenPopPanel(UIPopPanelType.None);
    }

    public override void Open()
    {
        base.Open();
        transform.Find("Title").GetComponent<UILabel>().text = LanguageManager.GetLanguage("change_" + type);
        transform.Find("Input").GetComponent<UIInput>().value = InputNameString;
        transform.Find("CloseButton").gameObject.SetActive(!ForceOpen);
    }
}
