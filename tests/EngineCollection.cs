using Xunit;

namespace Tests
{
    /// <summary>The engine stand-in has one scene: tests that use it run one at a time.</summary>
    [CollectionDefinition("Engine", DisableParallelization = true)]
    public class EngineCollection
    {
    }
}
