/*
 * Checks the level rules one at a time: per-stage shot and colour counts with their fallback,
 * random colour picks, the fail condition and layer completion. The tests for colour picks,
 * failing and completing start a GameRun first. The last two then set components on the shared
 * game context, run one system's Execute and read the resulting components back.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests {
    /// <summary>The rules levels rest on: stage and fallback values, colour choice, fail and complete conditions.</summary>
    public class LevelRuleTests {
        /// <summary>
        /// Stage 0 has a loaded config, so its own values (3 shots, 2 colours) are expected. Stage
        /// 1 is a null entry, 2 is past the array's end and -1 is before its start, and all three
        /// expect the data's own Shots 7 and Colors 3.
        /// </summary>
        [Theory]
        [InlineData(0, 3, 2)]
        [InlineData(1, 7, 3)]
        [InlineData(2, 7, 3)]
        [InlineData(-1, 7, 3)]
        public void AStageGivesItsOwnShotsAndColoursElseTheFallback(int stage, int shots, int colors) {
            // The second slot is null on purpose, so an empty stage entry is covered as well as
            // indices outside the array.
            var data = new GeometryData {
                Stages = new[] { Resources.Load<StageConfig>("Configs/Stages/CubeLayer1"), null },
                Shots = 7,
                Colors = 3
            };
            Assert.Equal(shots, data.GetShotsForStage(stage));
            Assert.Equal(colors, data.GetColorsForStage(stage));
        }

        [Fact]
        public void RandomColoursAreDistinctPaletteIndicesAsManyAsAskedUpToThePalette() {
            using (var run = new GameRun()) {
                run.StartUp();
                // Counts above six expect only six colours through Mathf.Min(count, 6): 9 gives 6,
                // while 4 gives 4. Twenty draws per count give repeats or out-of-range indices
                // many chances to appear.
                foreach (var count in new[] { 1, 2, 3, 4, 6, 9 }) {
                    for (var i = 0; i < 20; i++) {
                        var colors = PieceService.GetRandomColors(count);
                        Assert.Equal(Mathf.Min(count, 6), colors.Length);
                        Assert.Equal(colors.Length, colors.Distinct().Count());
                        Assert.All(colors, c => Assert.InRange(c, 0, 5));
                    }
                }
            }
        }

        /// <summary>
        /// Only the first row fails: zero shots, no next piece, no hit and the level not complete.
        /// Each later row changes one of those inputs and expects no failure.
        /// </summary>
        [Theory]
        [InlineData(0, false, false, false, true)]
        [InlineData(1, false, false, false, false)]
        [InlineData(0, true, false, false, false)]
        [InlineData(0, false, true, false, false)]
        [InlineData(0, false, false, true, false)]
        public void TheLevelFailsWhenNoShotIsLeftAndNothingIsPending(int shots, bool nextPiece, bool hit, bool complete, bool failed) {
            using (var run = new GameRun()) {
                run.StartUp();
                var game = Contexts.sharedInstance.game;
                var system = new LevelFailedSystem(Contexts.sharedInstance);
                game.isNextPiece = nextPiece;
                if (hit) {
                    // The test depends only on a hit being present; its position and second value
                    // are never checked.
                    game.ReplaceHit(Vector3.zero, null);
                }
                game.isLevelComplete = complete;
                game.ReplaceRemainingShots(shots);
                system.Execute();
                Assert.Equal(failed, game.isLevelFailed);
            }
        }

        /// <summary>
        /// With progress 0.99, layer 1 and its 3 shots stay as they are. Progress 1 moves layer 1
        /// to 2 and layer 2 to 3, and shots become 7. At layer 3 the layer stays 3, the level is
        /// marked complete and shots stay at 3.
        /// </summary>
        [Theory]
        [InlineData(1, 0.99f, 1, false, 3)]
        [InlineData(1, 1f, 2, false, 7)]
        [InlineData(2, 1f, 3, false, 7)]
        [InlineData(3, 1f, 3, true, 3)]
        public void FullProgressAdvancesTheLayerOrCompletesTheLastOne(int layer, float progress, int nextLayer, bool complete, int shots) {
            using (var run = new GameRun()) {
                run.StartUp();
                var game = Contexts.sharedInstance.game;
                game.ReplaceCurrentLevelLayer(layer);
                var system = new LevelCompleteSystem(Contexts.sharedInstance);
                // Progress lives on the gameState context, not on game, so LevelCompleteSystem
                // must read both contexts.
                Contexts.sharedInstance.gameState.ReplaceGeometryProgress(progress);
                system.Execute();
                Assert.Equal(nextLayer, game.currentLevelLayer.Value);
                Assert.Equal(complete, game.isLevelComplete);
                Assert.Equal(shots, game.remainingShots.Value);
            }
        }
    }
}
