using UnityEngine;

/// <summary>
/// Player card: the player's name (from the ladder data when known) and id, with buttons to visit
/// the player's home page or watch the player's game.
/// </summary>
public class PlayerMiniInfoUIPanel : MonoBehaviour
{
    public ulong PlayerId;

    public static void Show(ulong playerId, object ladderInfo, object corpInfo, bool fromLadder)
    {
        PlayerMiniInfoUIPanel card = GameUtils.GetUIItem<PlayerMiniInfoUIPanel>(UICenter.instance.Root);
        card.PlayerId = playerId;
        usercmd.RLadderInfo info;
        string name = UINetData.FriendLadderInfoDic.TryGetValue(playerId, out info) ? info.Account
            : UINetData.SelfLadderInfo != null && UINetData.SelfLadderInfo.Id == playerId ? UINetData.SelfLadderInfo.Account : string.Empty;
        card.transform.Find("Name").GetComponent<UILabel>().text = name + " (" + playerId + ")";
    }

    void Awake()
    {
        transform.Find("Home").gameObject.AddComponent<MyUIButtonListener>().onClick = go =>
        {
            Destroy(gameObject);
            PersonalHomePage.m_playerID = PlayerId;
            UICenter.instance.OpenPopPanel(UIPopPanelType.lt_zhuyebt);
        };
        transform.Find("Watch").gameObject.AddComponent<MyUIButtonListener>().onClick = go =>
        {
            Destroy(gameObject);
            NetworkUpdater.instance.LoginWatchFriend(PlayerId);
        };
        transform.Find("Close").gameObject.AddComponent<MyUIButtonListener>().onClick = go => Destroy(gameObject);
    }
}
