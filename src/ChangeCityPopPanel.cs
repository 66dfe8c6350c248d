using UnityEngine;

/// <summary>
/// 修改城市: CurLocation is the player's location code.
/// </summary>
public class ChangeCityPopPanel : MonoBehaviour
{
    public static uint CurLocation;
}
