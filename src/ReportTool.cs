/// <summary>
/// 统计上报: keeps the saved player id and account for the reports; SendGameStep logs a step of the
/// player's way in (7 lobby opened, 9 start pressed).
/// </summary>
public class ReportTool
{
    public static ulong LocalDataManagerID;
    public static string LocalDataManagerPlayerAccount = string.Empty;

    public static void SendGameStep(int step)
    {
        UnityEngine.Debug.Log("GameStep:" + step + " id:" + LocalDataManagerID + " account:" + LocalDataManagerPlayerAccount);
    }
}
