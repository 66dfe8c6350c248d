/*
 * Holds login-server, gateway-server and login-flow state in one lazily created instance, which
 * starts in the logging-in flow with no gateway state.
 */
using UnityEngine;

public class GameState
{
    /// <summary>
    /// 登录服务器状态
    /// </summary>
    public ServerState LoginState;

    /// <summary>
    /// 网关服务器状态
    /// </summary>
    public ServerState SubState;

    /// <summary>
    /// 流程状态
    /// </summary>
    public FlowState CurLoginFlowState;

    GameState()
    {
        CurLoginFlowState = FlowState.LoginingState;
        SubState = ServerState.None;        
    }

    private static GameState m_gameStateInstance = null;

    /// <summary>
    /// The first call creates the instance and later calls reuse it; LoginState keeps its enum
    /// default.
    /// </summary>
    public static GameState GetInstance()
    {
        if (m_gameStateInstance == null)
        {
            m_gameStateInstance = new GameState();
        }
        return m_gameStateInstance;
    }
}
