/// <summary>
/// Settings popup: the tab chosen after a Facebook bind.
/// </summary>
public partial class GameSettingPopPanel
{
    /// <summary>Shows the first tab (the account page); this popup has that page only, so nothing changes.</summary>
    public void TitleClick1()
    {
    }
}
