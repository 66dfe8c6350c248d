/// <summary>
/// 时间格式: seconds shown as text.
/// </summary>
public partial class QQMath
{
    /// <summary>Minutes and seconds, "mm:ss" (75 gives "01:15"; minutes go past 59).</summary>
    public static string GetTwoTime(int seconds)
    {
        if (seconds < 0)
            seconds = 0;
        return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
    }

    /// <summary>Hours, minutes and seconds, "hh:mm:ss" (3725 gives "01:02:05").</summary>
    public static string GetDefualtTime(int seconds)
    {
        if (seconds < 0)
            seconds = 0;
        return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
    }
}
