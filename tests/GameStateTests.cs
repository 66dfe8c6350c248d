using System.Reflection;
using Xunit;

namespace Tests
{
    public class GameStateTests
    {
        [Fact]
        public void OneLazyInstanceStartingInLogin()
        {
            FieldInfo field = typeof(GameState).GetField("m_gameStateInstance", BindingFlags.NonPublic | BindingFlags.Static);
            field.SetValue(null, null);
            Assert.Null(field.GetValue(null));
            GameState state = GameState.GetInstance();
            Assert.Same(state, field.GetValue(null));
            Assert.Same(state, GameState.GetInstance());
            Assert.Equal(FlowState.LoginingState, state.CurLoginFlowState);
            Assert.Equal(ServerState.None, state.SubState);
        }
    }
}
