using UnityEngine;

/// <summary>
/// 设置弹窗: Instant is the open one, null while none is open.
/// </summary>
public partial class GameSettingPopPanel : MonoBehaviour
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
}
