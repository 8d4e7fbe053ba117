using Xunit;

namespace Game.Tests {
    public class BuildTest {
        [Fact]
        public void GameKitAttributesAreBuilt() {
            Assert.NotNull(typeof(GameKit.ScriptableConfigAttribute).Assembly);
        }
    }
}
