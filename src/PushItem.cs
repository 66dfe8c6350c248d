using System;
using UnityEngine;

/// <summary>
/// 推送公告: one slide-in notice of the lobby. A click closes it: it destroys itself, which frees its
/// slot, and calls OnClose so the lobby reflows the others and pulls the next one.
/// </summary>
public class PushItem : MonoBehaviour
{
    public static Action OnClose;

    public usercmd.RetPushMsgCmd currMsg;

    /// <summary>The text "push_&lt;CType&gt;" with the count (Flowers) and the sender's name: 0 flowers from a player, 1..4 new relation events.</summary>
    public void SetInfo(usercmd.RetPushMsgCmd msg)
    {
        currMsg = msg;
        GetComponentInChildren<UILabel>().text = msg.NComm == null ? string.Empty : LanguageManager.GetLanguage("push_" + msg.NComm.CType, msg.NComm.Flowers, msg.NComm.Name);
    }

    void OnClick()
    {
        Destroy(gameObject);
        if (OnClose != null)
            OnClose();
    }
}
