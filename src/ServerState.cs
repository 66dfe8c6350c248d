/// <summary>
/// 服务器连接状态
/// </summary>
public enum ServerState
{
    None,
}

/// <summary>
/// 登录流程状态
/// </summary>
public enum FlowState
{
    LoginingState,
}

namespace game
{
}
