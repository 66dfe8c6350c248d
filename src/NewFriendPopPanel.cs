using System;
using UnityEngine;

/// <summary>
/// 结识新朋友: the popup after a game; closing it runs the callback given to Show.
/// </summary>
public class NewFriendPopPanel : MonoBehaviour
{
    static NewFriendPopPanel instance;
    Action onClose;

    void Awake()
    {
        transform.Find("CloseButton").gameObject.AddComponent<MyUIButtonListener>().onClick = go =>
        {
            gameObject.SetActive(false);
            if (onClose != null)
                onClose();
        };
    }

    public static void Show(Action onClose)
    {
        if (instance == null)
            instance = GameUtils.GetUIItem<NewFriendPopPanel>(UICenter.instance.Root);
        instance.onClose = onClose;
        instance.gameObject.SetActive(true);
    }
}
