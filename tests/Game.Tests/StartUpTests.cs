/*
 * Checks that the first frame shows the splash screen, and that after StartUp the splash is gone
 * and the shape shows at level 1.
 */
using Xunit;

namespace Game.Tests {
    public class StartUpTests {
        [Fact]
        public void StartUpShowsSplashThenTheGameAtTheSavedLevel() {
            using (var run = new GameRun()) {
                run.Frames(1);
                Assert.True(run.IsShown("SplashScreen"));
                run.StartUp();
                Assert.False(run.IsShown("SplashScreen"));
                Assert.Contains("LevelLabel  \"Level 1\"", run.Screen());
                Assert.True(run.IsShown("Geometry"));
            }
        }
    }
}
