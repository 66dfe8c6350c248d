using UnityEngine;

/// <summary>
/// 设置弹窗: Instant is the open one, null while none is open.
/// </summary>
public class GameSettingPopPanel : MonoBehaviour
{
    public static GameSettingPopPanel Instant;

    void OnEnable()
    {
        Instant = this;
    }

    void OnDisable()
    {
        if (Instant == this)
            Instant = null;
    }

    /// <summary>Shows the first tab (the account page); this popup has that page only, so nothing changes.</summary>
    public void TitleClick1()
    {
    }
}
