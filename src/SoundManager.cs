/// <summary>
/// 声音管理: the game's music volume, which voice chat lowers (0 mute, 0.3 duck, 1 full).
/// </summary>
public class SoundManager
{
    public static SoundManager instance = new SoundManager();

    public float Volume = 1f;

    public void setAllVol(float volume)
    {
        Volume = volume;
    }
}
