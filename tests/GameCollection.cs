using Xunit;

namespace Tests
{
    /// <summary>
    /// The game tests share one running game, and run in the order a player goes through it.
    /// </summary>
    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<GameHost>
    {
    }
}
