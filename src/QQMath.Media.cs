/// <summary>
/// The voice part of QQMath.
/// </summary>
public partial class QQMath
{
    /// <summary>A game clock in seconds as "mm:ss" (used in voice reports).</summary>
    public static string GetCountTime(float time)
    {
        return GetTwoTime((int)time);
    }
}
