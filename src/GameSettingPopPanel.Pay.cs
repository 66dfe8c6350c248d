/// <summary>
/// Settings popup: the tab chosen after a Facebook bind.
/// </summary>
public partial class GameSettingPopPanel
{
    /// <summary>The tab shown, from 1.</summary>
    public int CurTitle = 1;

    /// <summary>Shows the first tab (the account page).</summary>
    public void TitleClick1()
    {
        CurTitle = 1;
    }
}
