using System;

/// <summary>
/// 结识新朋友: the popup after a game; closing it runs the callback given to Show.
/// </summary>
public class NewFriendPopPanel : BaseShowPopPanel<NewFriendPopPanel>
{
    public static void Show(Action onClose)
    {
        Open(onClose);
    }
}
