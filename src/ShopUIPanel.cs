using System;

/// <summary>
/// 商店: opens on the tab FisrtType. The shop's items and the buy dialog are in ShopUIPanel.Album.cs.
/// </summary>
public partial class ShopUIPanel : BaseUIPanel
{
    public static ShopUIPanel instance;
    public static int FisrtType;

    public override void Awake()
    {
        base.Awake();
        instance = this;
        transform.Find("BackButton").gameObject.AddComponent<MyUIButtonListener>().onClick = go => UICenter.instance.ChangePanel(UIPanelType.GameName);
    }

    public override void Open()
    {
        base.Open();
        transform.Find("Tab").GetComponent<UILabel>().text = FisrtType.ToString();
    }

    /// <summary>An item is on sale unless it is time-limited (Limit &gt; 0) and its StartTime has not come.</summary>
    public static bool CheckStartBuy(Config.ConfigObj.ShopConfig sc)
    {
        return sc != null && (sc.Limit <= 0 || DateTime.Now >= sc.StartTime);
    }
}
