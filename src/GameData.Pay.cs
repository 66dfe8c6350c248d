/// <summary>
/// Purchase: the build's distribution channel.
/// </summary>
public partial class GameData
{
    /// <summary>Whether the build's channel (Umeng's channel id, the UMENG_CHANNEL setting) is channel.</summary>
    public static bool IsSelectChannel(string channel)
    {
        return Umeng.Analytics.ChannelId == channel;
    }
}
