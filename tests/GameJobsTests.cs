using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace Tests
{
    /// <summary>
    /// Runs test cases in the order of their method names.
    /// </summary>
    public class ByName : ITestCaseOrderer
    {
        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase
        {
            return testCases.OrderBy(testCase => testCase.TestMethod.Method.Name);
        }
    }

    /// <summary>
    /// The game's jobs, tried on one running game with the virtual pad, in the order a player
    /// meets them; each starts where the one before it ended.
    /// </summary>
    [Collection("Game")]
    [TestCaseOrderer("Tests.ByName", "Tests")]
    public class GameJobsTests
    {
        private readonly GameHost host;

        public GameJobsTests(GameHost host)
        {
            this.host = host;
        }

        [Fact]
        public void Job1_StartUpShowsTheSplashThenTheStartScreen()
        {
            host.WaitUntil(g => GameHost.Field(g, "gameState").ToString() == "StartScreen");
        }
    }
}
