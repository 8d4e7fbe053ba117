/*
 * Plays levels through GameRun's clicks, taps and drags, then checks the screen text, the active
 * scene objects and the game contexts after each step. The statically imported Play helpers read
 * piece colours and counts and fire shots, and Counts() gives colour and count pairs for the
 * shape. Waits of 20, 60, 140 or 200 frames give picks, shots, layers and popups time to settle
 * before each check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

using static Game.Tests.Play;

namespace Game.Tests {
    /// <summary>Jobs 4-12, 23 and 33: playing levels with colour picks, taps and drags.</summary>
    public class GameplayTests {
        static string Shots(int shots) => $"RemainingShots  \"{shots}\"";

        [Fact]
        public void StartLevelShowsTheStagePiecesLabelShotsAndColourButtons() {
            using (var run = new GameRun()) {
                run.StartUp();
                var screen = run.Screen();
                Assert.Contains("LevelLabel  \"Level 1\"", screen);
                Assert.Contains(Shots(3), screen);
                Assert.Contains("ColorView x6", screen);
                // Level 1 starts with two colours on the shape, 116 and 36 pieces, in the order
                // Counts returns them.
                Assert.Equal(new[] { 116, 36 }, Counts().Select(c => c.count));
            }
        }

        [Fact]
        public void PickingAColourRecoloursTheWaitingPiece() {
            using (var run = new GameRun()) {
                run.StartUp();
                // Colour indices select among the six ColorView buttons; ColorOf must read the
                // same index back from the single waiting piece.
                foreach (var color in new[] { 2, 4, 0 }) {
                    run.Click("ColorView", color).Frames(30);
                    Assert.Equal(color, ColorOf(GameScenes.FindActive("Piece").Single()));
                }
            }
        }

        [Fact]
        public void ShootingPaintsTheHitPatchAndCountsTheShot() {
            using (var run = new GameRun()) {
                // A tap at screen point (5, 5) leaves the shot count at 3, so it is not counted as
                // a shot.
                run.StartUp().Click("ColorView", 0).Tap(5, 5).Frames(60);
                Assert.Contains(Shots(3), run.Screen());

                var shots = 3;
                for (var shot = 0; shot < 2; shot++) {
                    // Picks the lowest colour index not on the shape, so every hit visibly changes
                    // a piece's colour.
                    var color = Enumerable.Range(0, 6).First(c => Counts().All(x => x.color != c));
                    run.Click("ColorView", color).Frames(20);
                    var target = SeenPiece(c => c != color);
                    run.TakeOutput();
                    Shoot(run, target, 10);
                    // Straight after the shot the active piece sits under Geometry. After 140
                    // frames the target has the picked colour, the counter has dropped by one, and
                    // a new unparented piece waits with the picked colour.
                    Assert.Equal("Geometry", GameScenes.FindActive("Piece").Single().transform.parent.name);
                    run.Frames(140);
                    Assert.Equal(color, ColorOf(target));
                    Assert.Contains(Shots(--shots), run.Screen());
                    Assert.Contains("[Vibrator] vibrate 10 ms", run.TakeOutput());
                    // Progress is the first colour's count over all pieces; for example 116 of 152
                    // pieces would give about 0.763.
                    Assert.Equal((float)Counts()[0].count / Pieces().Count, Contexts.sharedInstance.gameState.geometryProgress.Value);
                    Assert.Equal(Counts().Select(c => c.color).OrderBy(c => c), Contexts.sharedInstance.gameState.remainingColors.Value.OrderBy(c => c));
                    Assert.Null(GameScenes.FindActive("Piece").Single().transform.parent);
                    Assert.Equal(color, ColorOf(GameScenes.FindActive("Piece").Single()));
                }
            }
        }

        [Fact]
        public void CoveringTheShapeStartsTheNextSmallerLayer() {
            using (var run = new GameRun()) {
                run.StartUp();
                var color = Counts()[0].color;
                run.Click("ColorView", color).Frames(20);
                // This shot covers the shape in Counts' first colour, which blocks input until a
                // tap on the shape starts the next layer.
                Shoot(run, SeenPiece(c => c != color), 40);
                Assert.True(Contexts.sharedInstance.game.isInputBlocked);
                run.Tap("Geometry").Frames(200);
                Assert.False(Contexts.sharedInstance.game.isInputBlocked);
                Assert.False(Contexts.sharedInstance.game.isPendingColorAnimation);
                // The next layer comes with 7 shots, at least two colours and a shape scaled to
                // between 0.8 and 0.9.
                Assert.Contains(Shots(7), run.Screen());
                Assert.True(Counts().Count >= 2);
                Assert.InRange(GameScenes.FindActive("Geometry").Single().transform.localScale.x, 0.8f, 0.9f);
            }
        }

        [Fact]
        public void DraggingTurnsTheShapeOnceAColourIsPicked() {
            using (var run = new GameRun()) {
                run.StartUp();
                var geometry = GameScenes.FindActive("Geometry").Single().transform;
                var start = geometry.rotation;
                run.Drag(300, 0);
                // A drag before any colour is picked leaves the rotation unchanged.
                Assert.Equal(start, geometry.rotation);
                run.Click("ColorView", 1).Drag(300, 0);
                // A quaternion dot product is the cosine of half the angle between two rotations,
                // and q and -q are the same turn, hence the absolute value. Below 0.98 means a
                // turn of more than about 23 degrees (2 × acos 0.98).
                Assert.True(Mathf.Abs(Quaternion.Dot(start, geometry.rotation)) < 0.98f);
                var turned = geometry.rotation;
                run.Drag(0, -200);
                Assert.True(Mathf.Abs(Quaternion.Dot(turned, geometry.rotation)) < 0.98f);
            }
        }

        [Fact]
        public void CompletingALevelCelebratesThenContinueStartsTheNextAfterAnAd() {
            string savePath;
            using (var run = new GameRun()) {
                savePath = run.SavePath;
                run.StartUp();
                // Two restarts first add two interstitial skips, so an ad is due when Continue is
                // pressed after the level.
                run.Click("RestartButton").Frames(200).Click("RestartButton").Frames(200);
                run.TakeOutput();
                PlayLevel(run);
                run.Frames(200);
                var output = run.TakeOutput();
                Assert.Contains("[Vibrator] vibrate 20 ms", output);
                Assert.Contains("[Vibrator] vibrate 50 ms", output);
                Assert.True(run.IsShown("LevelCompletePopup"));
                // Continue shows the interstitial, then starts level 2 with 6 shots; a later run
                // on the same save opens on level 2 again.
                run.Click("ContinueButton").Frames(200);
                Assert.Contains("[MaxSdk] ShowInterstitial", run.TakeOutput());
                Assert.False(run.IsShown("LevelCompletePopup"));
                Assert.Contains("LevelLabel  \"Level 2\"", run.Screen());
                Assert.Contains(Shots(6), run.Screen());
                Assert.True(Counts().Count >= 2);
            }
            using (var restarted = new GameRun(savePath)) {
                restarted.StartUp();
                Assert.Contains("LevelLabel  \"Level 2\"", restarted.Screen());
            }
        }

        [Fact]
        public void CompletingTheLastLevelShowsTheAllLevelsPopupThenLevelOne() {
            using (var run = new GameRun()) {
                // HighestLevel 3 makes the run start on level 4. Completing it shows the
                // all-levels popup, and Continue returns to level 1 with the first tutorial hint.
                PlayerPrefs.SetInt("HighestLevel", 3);
                run.StartUp();
                Assert.Contains("LevelLabel  \"Level 4\"", run.Screen());
                PlayLevel(run);
                run.Frames(200);
                Assert.True(run.IsShown("AllLevelsCompletePopup"));
                Assert.False(run.IsShown("LevelCompletePopup"));
                run.Click("ContinueButton").Frames(200);
                Assert.False(run.IsShown("AllLevelsCompletePopup"));
                Assert.Contains("LevelLabel  \"Level 1\"", run.Screen());
                Assert.Contains("Pick a colour", run.Screen());
            }
        }

        [Fact]
        public void RunningOutOfShotsOffersExtraShotsForAVideoOrARestart() {
            using (var run = new GameRun()) {
                run.StartUp();
                // When shots run out, the fail popup offers 3 more for a rewarded video, and
                // Continue shows it and restores 3 shots. A second run-out shows the popup again,
                // and its restart button resets the level.
                WasteShots(run);
                run.Frames(60);
                Assert.Contains("Watch a video to get 3 more shots.", run.Screen());
                run.TakeOutput();
                run.Click("ContinueButton").Frames(60);
                Assert.Contains("[MaxSdk] ShowRewardedAd", run.TakeOutput());
                Assert.False(run.IsShown("LevelFailPopup"));
                Assert.Contains(Shots(3), run.Screen());
                WasteShots(run);
                run.Frames(60);
                Assert.True(run.IsShown("LevelFailPopup"));
                // Index 1 picks the second active button named RestartButton, since the HUD has
                // one as well.
                run.Click("RestartButton", 1).Frames(200);
                Assert.False(run.IsShown("LevelFailPopup"));
                Assert.Contains(Shots(3), run.Screen());
                Assert.Contains("Pick a colour", run.Screen());
            }
        }

        [Fact]
        public void TheHudRestartButtonRestartsTheLevelWithAnAdWhenDue() {
            using (var run = new GameRun()) {
                run.StartUp();
                // Each pass shoots once and then restarts. Only the third restart reaches the
                // two-skip limit and shows an interstitial. Every restart brings back 3 shots and
                // the 116 and 36 starting pieces.
                for (var i = 0; i < 3; i++) {
                    var color = Counts()[0].color;
                    run.Click("ColorView", color).Frames(20);
                    Shoot(run, SeenPiece(c => c != color));
                    Assert.Contains(Shots(7), run.Screen());
                    run.TakeOutput();
                    run.Click("RestartButton").Frames(200);
                    Assert.Equal(i == 2, run.TakeOutput().Contains("[MaxSdk] ShowInterstitial"));
                    Assert.Contains(Shots(3), run.Screen());
                    Assert.Equal(new[] { 116, 36 }, Counts().Select(c => c.count));
                }
            }
        }

        [Fact]
        public void TheTutorialShowsThePickHintThenTheTapHintThenNothing() {
            using (var run = new GameRun()) {
                run.StartUp();
                Assert.Contains("\"Pick a colour\"", run.Screen());
                // Tapping before a colour is picked fires nothing: the pick hint stays and shots
                // stay at 3.
                run.Tap("Geometry").Frames(60);
                Assert.Contains("\"Pick a colour\"", run.Screen());
                Assert.Contains(Shots(3), run.Screen());
                run.Click("ColorView", 3).Frames(60);
                Assert.DoesNotContain("\"Pick a colour\"", run.Screen());
                Assert.Contains("\"Tap the shape to shoot\"", run.Screen());
                run.Tap("Geometry").Frames(60);
                Assert.False(run.IsShown("Tutorial"));
                // A restart with a pick and a drag but no shot, followed by another restart, must
                // bring the pick hint back.
                run.Click("RestartButton").Frames(200).Click("ColorView", 3).Frames(60).Drag(300, 0).Frames(5);
                run.Click("RestartButton").Frames(200);
                Assert.Contains("\"Pick a colour\"", run.Screen());
            }
        }

        [Fact]
        public void TheMeshNeighbourDebugComponentTintsRingsAroundTheHeldPoint() {
            using (var run = new GameRun()) {
                run.StartUp();
                var shape = new GameObject("DebugShape");
                // The object stays inactive until the component's private fields are set, because
                // Unity wakes a component only once its object is active. On activation it spawns
                // one child per distinct mesh vertex.
                shape.SetActive(false);
                var filter = shape.AddComponent<MeshFilter>();
                filter.mesh = Resources.Load<Mesh>("Meshes/Icosphere");
                shape.AddComponent<MeshCollider>().sharedMesh = filter.mesh;
                var test = shape.AddComponent<global::Test>();
                var gradient = new Gradient();
                gradient.SetKeys(new[] { new GradientColorKey(Color.red, 0), new GradientColorKey(Color.blue, 1) }, new[] { new GradientAlphaKey(1, 0) });
                Engine.SetField(test, "_meshFilter", filter);
                Engine.SetField(test, "_spacing", 0.6f);
                Engine.SetField(test, "_prefab", Resources.Load<GameObject>("GeometryPiece").GetComponent<Renderer>());
                Engine.SetField(test, "_neighbourColors", gradient);
                Engine.SetField(test, "_neighbourIterations", 3);
                shape.transform.position = Camera.main.transform.position + Camera.main.transform.forward * 4;
                shape.SetActive(true);
                Assert.Equal(filter.mesh.vertices.Distinct().Count(), shape.transform.childCount);

                var screen = Camera.main.WorldToScreenPoint(shape.transform.position);
                Engine.SetMouse(screen, true);
                run.Frames(1);
                // Holding the shape's centre for one frame tints neighbour rings along the
                // red-to-blue gradient. #AA0055FF is the colour a third of the way along (AA is
                // about 2/3 red, 55 about 1/3 blue), and #5500AAFF is the colour two thirds along.
                Assert.Matches("DebugShape\\s+GeometryPiece\\(Clone\\) x\\d+: .*color #AA0055FF x\\d+", run.Screen());
                Assert.Contains("color #5500AAFF", run.Screen());
                Engine.SetMouse(screen, false);
                run.Frames(1);
                Assert.DoesNotContain("#AA0055FF", run.Screen());
            }
        }
    }
}
