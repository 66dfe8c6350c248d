/// <summary>
/// 时间格式: seconds shown as text.
/// </summary>
public class QQMath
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

    /// <summary>A use time in seconds: 0 is permanent, else whole days, or hours under a day.</summary>
    public static string getShopTime(int useTime)
    {
        if (useTime <= 0)
            return LanguageManager.GetLanguage("shop_forever");
        return useTime >= 86400 ? LanguageManager.GetLanguage("shop_days", useTime / 86400) : LanguageManager.GetLanguage("shop_hours", (useTime + 3599) / 3600);
    }

    /// <summary>A countdown: "hh:mm:ss", with the days before it from one day up ("2d 01:02:05").</summary>
    public static string GetChinaTime(int seconds)
    {
        return seconds >= 86400 ? seconds / 86400 + "d " + GetDefualtTime(seconds % 86400) : GetDefualtTime(seconds);
    }

    /// <summary>A countdown in its largest unit: days, hours, minutes or seconds ("3d", "5h", "12m", "30s").</summary>
    public static string GetOneTime(uint seconds)
    {
        if (seconds >= 86400)
            return seconds / 86400 + "d";
        if (seconds >= 3600)
            return seconds / 3600 + "h";
        return seconds >= 60 ? seconds / 60 + "m" : seconds + "s";
    }

    /// <summary>A game clock in seconds as "mm:ss" (used in voice reports).</summary>
    public static string GetCountTime(float time)
    {
        return GetTwoTime((int)time);
    }
}
