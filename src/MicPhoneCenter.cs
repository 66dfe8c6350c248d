/// <summary>
/// 语音中心: who is speaking in voice chat (the player id, 0 for nobody).
/// </summary>
public class MicPhoneCenter
{
    public static MicPhoneCenter instance = new MicPhoneCenter();

    public ulong TalkingPlayerID;
}
