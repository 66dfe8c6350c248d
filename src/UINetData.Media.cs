/// <summary>
/// The voice part of UINetData.
/// </summary>
public partial class UINetData
{
    /// <summary>The player's live mic is on: voice chat keeps the music down while it is.</summary>
    public bool IsLiving;
}
