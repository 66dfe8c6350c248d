/// <summary>
/// 语音中心: who is speaking in voice chat (the player id, 0 for nobody).
/// </summary>
public class MicPhoneCenter
{
    private static MicPhoneCenter _instance;
    public static MicPhoneCenter instance
    {
        get
        {
            if (_instance == null)
                _instance = new MicPhoneCenter();
            return _instance;
        }
    }

    public ulong TalkingPlayerID;
}
