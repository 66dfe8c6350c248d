using UnityEngine;

/// <summary>
/// 游戏内数据: instance exists only while a game runs.
/// </summary>
public class PlayerManager
{
    public static PlayerManager instance;
}
