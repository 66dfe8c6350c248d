using UnityEngine;

/// <summary>
/// The clan-icon palettes: a custom clan icon id is mark * 1000000 + front * 1000 + back, and the
/// mark picture ZDDIY{mark} is tinted by ZhanDuiFrontColor[front] over ZhanDuiBackColor[back].
/// </summary>
public partial class GameData
{
    public static Color[] ZhanDuiFrontColor =
    {
        new Color(1, 1, 1), new Color(1, 0, 0), new Color(0, 1, 0), new Color(0, 0, 1),
        new Color(1, 1, 0), new Color(0, 1, 1), new Color(1, 0, 1), new Color(0, 0, 0),
    };

    public static Color[] ZhanDuiBackColor =
    {
        new Color(0, 0, 0), new Color(1, 1, 1), new Color(0.5f, 0.5f, 0.5f), new Color(0.5f, 0, 0),
        new Color(0, 0.5f, 0), new Color(0, 0, 0.5f), new Color(0.5f, 0.5f, 0), new Color(0, 0.5f, 0.5f),
    };
}
