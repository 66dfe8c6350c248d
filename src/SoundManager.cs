/// <summary>
/// 声音管理: the game's music volume, which voice chat lowers (0 mute, 0.3 duck, 1 full).
/// </summary>
public class SoundManager
{
    private static SoundManager _instance;
    public static SoundManager instance
    {
        get
        {
            if (_instance == null)
                _instance = new SoundManager();
            return _instance;
        }
    }

    public float Volume = 1f;

    public void setAllVol(float volume)
    {
        Volume = volume;
    }
}
