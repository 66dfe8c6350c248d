/// <summary>
/// The channel a counted message came through.
/// </summary>
public enum NetSurveyItemType
{
    Tcp,
}

/// <summary>
/// Network statistics: how many messages and bytes each channel received. Called from the
/// receive threads, so every count is taken under a lock.
/// </summary>
public class NetSurveyMgr
{
    private static NetSurveyMgr _instance;
    public static NetSurveyMgr Instance
    {
        get
        {
            if (_instance == null)
                _instance = new NetSurveyMgr();
            return _instance;
        }
    }

    // One slot per NetSurveyItemType value.
    private readonly int[] msgCount = new int[1];
    private readonly long[] byteCount = new long[1];

    public void OnReciveMsg(NetSurveyItemType type, int msg, int len)
    {
        lock (this)
        {
            msgCount[(int)type]++;
            byteCount[(int)type] += len;
        }
    }
}
