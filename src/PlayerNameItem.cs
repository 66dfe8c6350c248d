using UnityEngine;

/// <summary>
/// 玩家名称: the account name, in VIP colours for a VIP, and the avatar sprite "Icon_&lt;icon&gt;".
/// </summary>
public class PlayerNameItem : MonoBehaviour
{
    public string Account;
    public uint Icon;
    public string PassIcon;

    public void SetInfo(uint vipCard, uint vipLevel, string account, uint icon, string passIcon)
    {
        Account = account;
        Icon = icon;
        PassIcon = passIcon;
        UILabel label = GetComponentInChildren<UILabel>();
        label.text = account;
        GameUtils.SetVipColor(vipCard, vipLevel, label, Color.white);
        UISprite sprite = GetComponentInChildren<UISprite>();
        if (sprite != null)
            sprite.spriteName = "Icon_" + icon;
    }
}
