/// <summary>
/// 全屏界面: the prefab of each panel has the name of its value.
/// </summary>
public enum UIPanelType
{
    GameName,
    Relation,
    Rank,
    NewGuidePanel,
    ShopUIPanel,
    ViewerInGame,
}

/// <summary>
/// 弹出界面: the prefab of each popup has the name of its value; None closes the open one.
/// </summary>
public enum UIPopPanelType
{
    None,
    LadderRankPop,
    ChangeName,
    KeyNameSkinPop,
    InvidedPanel,
    lt_zhuyebt,
    FlashStart,
}

/// <summary>
/// 房间类型
/// </summary>
public enum RoomType
{
    Free,
    Team,
    Flash,
}
