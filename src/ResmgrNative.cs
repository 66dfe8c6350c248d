/// <summary>
/// Local resource version, shown in the version label.
/// </summary>
public class ResmgrNative
{
    public class VerInfo
    {
        public int ver = 1;
    }

    private static ResmgrNative instance;

    public static ResmgrNative Instance
    {
        get
        {
            if (instance == null)
                instance = new ResmgrNative();
            return instance;
        }
    }

    public VerInfo verLocal = new VerInfo();
}
