using System.Text.RegularExpressions;

public class FormatMatch
{
    public static readonly string MailFormat = @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
    /// <summary>
    /// A letter followed by 5..14 word characters, so 6..15 in all, ignoring case.
    /// </summary>
    public static readonly string UserNameFormat = @"(?i)^[a-z][\w]{5,14}$";
    /// <summary>
    /// At least 8 characters, and not made only of digits, only of letters, or only of _#@.
    /// </summary>
    public static readonly string PassWordFormat = @"^(?!^\d+$)(?!^[a-zA-Z]+$)(?!^[_#@]+$).{8,}";
    
    /// <summary>
    /// 使用正则表达式检测
    /// </summary>
    /// <param name="format"></param>
    /// <param name="matchStr"></param>
    /// <returns></returns>
    public static bool MatchRegex(string format, string matchStr) 
    {
        if (!string.IsNullOrEmpty(matchStr))
        {
            Regex regex = new Regex(format);

            return regex.IsMatch(matchStr);
        }

        return false;
    }

    /// <summary>
    /// 检测是否含有空格
    /// </summary>
    /// <param name="matchStr"></param>
    /// <returns></returns>
    public static bool MatchSpace(string matchStr)
    {
        if (!string.IsNullOrEmpty(matchStr))
        {
            return matchStr.Contains(" ");
        }

        return false;
    }

    /// <summary>
    /// 检测字符长度是否符合要求
    /// </summary>
    /// <param name="matchStr"></param>
    /// <returns></returns>
    public static bool MatchLength(int length, string matchStr)
    {
        // Gives false when length is 0 or less, or when the string is empty.
        if (!string.IsNullOrEmpty(matchStr) && length > 0)
        {
            return matchStr.Length >= length ? true : false;
        }

        return false;
    }
}
