using UnityEngine;

/// <summary>
/// 游戏内数据: instance exists only while a game runs (made by the room login).
/// </summary>
public class PlayerManager
{
    public static PlayerManager instance;

    /// <summary>Tag colour of the own team's names.</summary>
    public static Color TeamColor = new Color(0.2f, 0.8f, 1f);

    public RoomType curRoomType;
    public uint RoomID;
    /// <summary>Own team, 0 = none.</summary>
    public uint TeamID;
    /// <summary>The player the camera follows: the local player, or the watched one.</summary>
    public ulong SelfPlayerID;
    /// <summary>SelfPlayerID is the local player.</summary>
    public bool isRealSelf;
    /// <summary>Box won in the last game, taken once by the lobby.</summary>
    public usercmd.NewBoxInfo NBInfo;
    /// <summary>Last finished room, taken once by the lobby.</summary>
    public object CurEndRoom;

    private float endTime;

    /// <summary>Sets the game time left, in seconds.</summary>
    public void SetLastTime(uint seconds)
    {
        endTime = Time.time + seconds;
    }

    /// <summary>Game time left, in seconds.</summary>
    public float GetLastTime()
    {
        return System.Math.Max(0f, endTime - Time.time);
    }
}
