/*
 * Drives the whole app through GameRun with clicks, keys, drags and frame steps, then checks the
 * screen dump, log output, scene objects and saved state. Helpers read the shape's colours from
 * the screen dump, shoot a colour by clicking its button and tapping the shape, and open settings
 * from the pause menu. Tests of persistence keep the first run's SavePath and start a second
 * GameRun from it.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests {
    /// <summary>
    /// Jobs 13-18 and 24-26: the pause menu, settings, themes, sounds, haptics, rating, texts, safe area and back.
    /// </summary>
    public class MenuTests {
        // The shape's piece colours as the screen shows them, in colour-button order (theme PieceColors).
        static readonly string[] PieceColours = { "#ED4242FF", "#FF8C26FF", "#FFD633FF", "#4DCC59FF", "#338CF2FF", "#9959E6FF" };

        /// <summary>
        /// Takes the first screen line that mentions GeometryPiece and matches each "color
        /// #XXXXXXXX x N" entry, skipping an optional emission colour. It sums N per colour and
        /// sorts the largest count first. For example, entries #A x2, #A x3 and #B x1 give (#A, 5)
        /// then (#B, 1). If no line matches, the empty string yields an empty array.
        /// </summary>
        static (string colour, int count)[] ShapeColours(GameRun run) {
            var line = run.Screen().Split('\n').FirstOrDefault(l => l.Contains("GeometryPiece")) ?? "";
            return Regex.Matches(line, @"color (#\w{8})(?: emission #\w{8})? x(\d+)")
                .GroupBy(m => m.Groups[1].Value, m => int.Parse(m.Groups[2].Value))
                .Select(g => (g.Key, g.Sum())).OrderByDescending(c => c.Item2).ToArray();
        }

        /// <summary>
        /// The button index is the colour's position in PieceColours, so that array must stay in
        /// the same order as the colour buttons. Two hundred frames let the shot play out before
        /// the next read.
        /// </summary>
        static void Shoot(GameRun run, string colour) {
            run.Click("ColorView", Array.IndexOf(PieceColours, colour)).Tap("Geometry").Frames(200);
        }

        /// <summary>Shoots colours the shape doesn't have, so no layer is ever finished.</summary>
        static void Miss(GameRun run, int shots) {
            // Colours are read again before each shot because a shot can change the shape. If
            // every palette colour is present, First throws and the test fails.
            for (var i = 0; i < shots; i++) {
                var present = ShapeColours(run).Select(c => c.colour).ToList();
                Shoot(run, PieceColours.First(c => !present.Contains(c)));
            }
        }

        /// <summary>
        /// The 200 frames after PlayLevel let the completion popup appear before it is checked.
        /// </summary>
        static void CompleteLevel(GameRun run) {
            Play.PlayLevel(run);
            run.Frames(200);
            Assert.True(run.IsShown("LevelCompletePopup"));
        }

        /// <summary>
        /// Each 60-frame wait lets the pause menu, and then the settings screen, appear before the
        /// next click.
        /// </summary>
        static GameRun OpenSettings(GameRun run) => run.Click("PauseButton").Frames(60).Click("SettingsButton").Frames(60);

        /// <summary>
        /// Reads the Inner/Image colour of the first active object with that name, which is the
        /// part the theme changes when the switch flips.
        /// </summary>
        static Color SwitchColour(string name) =>
            GameScenes.FindActive(name)[0].transform.Find("Inner/Image").GetComponent<Image>().color;

        static IThemeConfig Theme(string id) => Resources.Load<ScriptableThemeConfig>("Configs/Themes/" + id);

        /// <summary>
        /// Runs twice, so pausing again after playing must behave the same. Escape from the pause
        /// screen leads to MainMenu, and Play hides it and brings back the level label.
        /// </summary>
        [Fact]
        public void PauseShowsTheMainMenuOverAHiddenHudAndPlayBringsTheHudBack() {
            using (var run = new GameRun()) {
                run.StartUp();
                for (var i = 0; i < 2; i++) {
                    run.Click("PauseButton").Frames(60);
                    // Screen dump lines are the object name, two spaces, then the quoted text.
                    Assert.Contains("Title  \"Paused\"", run.Screen());
                    Assert.False(run.IsShown("GameUi"));
                    run.Key("Escape").Frames(60);
                    Assert.True(run.IsShown("MainMenu"));
                    run.Click("PlayButton").Frames(60);
                    Assert.False(run.IsShown("MainMenu"));
                    Assert.Contains("LevelLabel  \"Level 1\"", run.Screen());
                }
            }
        }

        /// <summary>
        /// The first run expects the Default theme's switch colours, then flips sound, vibration
        /// and dark theme. After that, sound and vibration show the Dark theme's off colour and
        /// dark theme its on colour. The second run, started from the same save, must show the same
        /// three states.
        /// </summary>
        [Fact]
        public void SettingsButtonsFlipTheirSwitchesAndAreSaved() {
            string save;
            using (var run = new GameRun()) {
                OpenSettings(run.StartUp());
                Assert.Contains("Title  \"Settings\"", run.Screen());
                Assert.Equal(Theme("Default").SwitchInnerOnColor, SwitchColour("SoundSwitch"));
                Assert.Equal(Theme("Default").SwitchInnerOffColor, SwitchColour("DarkThemeSwitch"));
                run.Click("SoundButton").Click("VibrationButton").Click("DarkThemeButton").Frames(60);
                Assert.Equal(Theme("Dark").SwitchInnerOffColor, SwitchColour("SoundSwitch"));
                Assert.Equal(Theme("Dark").SwitchInnerOffColor, SwitchColour("VibrationSwitch"));
                Assert.Equal(Theme("Dark").SwitchInnerOnColor, SwitchColour("DarkThemeSwitch"));
                // This TakeOutput throws away the earlier log, so the asserts below see only what
                // the rate and restore clicks printed.
                run.TakeOutput();
                run.Click("RateButton").Click("RestorePurchasesButton").Frames(60);
                var output = run.TakeOutput();
                Assert.Contains("[Application] OpenURL market://details?id=", output);
                Assert.Contains("IapService: RestorePurchases", output);
                save = run.SavePath;
            }
            using (var run = new GameRun(save)) {
                OpenSettings(run.StartUp());
                Assert.Equal(Theme("Dark").SwitchInnerOffColor, SwitchColour("SoundSwitch"));
                Assert.Equal(Theme("Dark").SwitchInnerOffColor, SwitchColour("VibrationSwitch"));
                Assert.Equal(Theme("Dark").SwitchInnerOnColor, SwitchColour("DarkThemeSwitch"));
            }
        }

        /// <summary>
        /// Dark theme is turned on, off and on again. The camera colour must follow each change,
        /// and the final on state must carry over to the second run's game screen.
        /// </summary>
        [Fact]
        public void TheDarkThemeRecoloursEveryElementAndTheCameraAndIsUsedAtTheNextStart() {
            string save;
            using (var run = new GameRun()) {
                OpenSettings(run.StartUp());
                Assert.Contains("Main Camera  camera #E6EDFAFF", run.Screen());
                run.Click("DarkThemeButton").Frames(60);
                var screen = run.Screen();
                Assert.Contains("Main Camera  camera #0D0D14FF", screen);
                Assert.Contains("Background  image #14141AFF", screen);
                Assert.Contains("Title  \"Settings\" #EBEBF2FF", screen);
                Assert.Contains("BackButton  image #D9D9E6FF", screen);
                run.Click("DarkThemeButton").Frames(60);
                Assert.Contains("Main Camera  camera #E6EDFAFF", run.Screen());
                run.Click("DarkThemeButton").Frames(60);
                save = run.SavePath;
            }
            using (var run = new GameRun(save)) {
                var screen = run.StartUp().Screen();
                Assert.Contains("Main Camera  camera #0D0D14FF", screen);
                Assert.Contains("LevelLabel  \"Level 1\" #EBEBF2FF", screen);
                Assert.Contains("PauseButton  image #D9D9E6FF", screen);
            }
        }

        /// <summary>
        /// Each button press logs PlayOneShot on AppAudioSource. After sound is turned off, the
        /// Rate and Vibration clicks log none. The next start from the save keeps the source muted.
        /// </summary>
        [Fact]
        public void ButtonPressesPlayOnTheAppAudioSourceUnlessMutedAndMuteIsSaved() {
            const string Sound = "[AudioSource AppAudioSource] PlayOneShot";
            string save;
            using (var run = new GameRun()) {
                run.StartUp().TakeOutput();
                run.Click("PauseButton");
                Assert.Contains(Sound, run.TakeOutput());
                run.Frames(60).Click("SettingsButton");
                Assert.Contains(Sound, run.TakeOutput());
                // The TakeOutput at the end discards what the SoundButton click itself printed, so
                // only the two clicks made after muting are checked.
                run.Frames(60).Click("SoundButton").Frames(30).TakeOutput();
                run.Click("RateButton").Click("VibrationButton");
                Assert.DoesNotContain(Sound, run.TakeOutput());
                save = run.SavePath;
            }
            using (var run = new GameRun(save)) {
                run.StartUp().TakeOutput();
                run.Click("PauseButton");
                Assert.DoesNotContain(Sound, run.TakeOutput());
                Assert.True(GameScenes.FindActive("AppAudioSource")[0].GetComponent<AudioSource>().mute);
            }
        }

        /// <summary>
        /// Completing a level is expected to log pulses of 10, 20 and 50 ms. Vibration is then
        /// turned off in settings, Escape and Play return to the level, and one missed shot must
        /// log nothing from the vibrator.
        /// </summary>
        [Fact]
        public void TheVibratorPulsesOnHitsAndLevelCompleteAndNotWhenVibrationIsOff() {
            using (var run = new GameRun()) {
                run.StartUp().TakeOutput();
                CompleteLevel(run);
                var output = run.TakeOutput();
                Assert.Contains("[Vibrator] vibrate 10 ms", output);
                Assert.Contains("[Vibrator] vibrate 20 ms", output);
                Assert.Contains("[Vibrator] vibrate 50 ms", output);
                run.Click("ContinueButton").Frames(200);
                OpenSettings(run).Click("VibrationButton").Key("Escape").Frames(60).Click("PlayButton").Frames(60);
                run.TakeOutput();
                Miss(run, 1);
                Assert.DoesNotContain("[Vibrator]", run.TakeOutput());
            }
        }

        [Fact]
        public void RateOpensTheStorePageIsTrackedAndSaved() {
            string save;
            using (var run = new GameRun()) {
                run.StartUp().Click("PauseButton").Frames(60).TakeOutput();
                run.Click("RateButton");
                var output = run.TakeOutput();
                // The store link must end with the app's own Application.identifier. The second
                // run then checks that the rated flag was saved.
                Assert.Contains("[Application] OpenURL market://details?id=" + Application.identifier, output);
                Assert.Contains("[Firebase] LogEvent rate", output);
                Assert.Contains("[Facebook] LogAppEvent rate", output);
                save = run.SavePath;
            }
            using (var run = new GameRun(save)) {
                run.StartUp();
                Assert.True(Contexts.sharedInstance.app.isAppRated);
            }
        }

        /// <summary>
        /// With the device culture de-DE, the language becomes German while the expected texts are
        /// the base ones. Three misses use up the shots, and the fail text shows the filled-in 3.
        /// </summary>
        [Fact]
        public void EveryScreenShowsTheBaseTextsForTheDeviceLanguageWithTheValuesFilledIn() {
            using (var run = new GameRun(culture: "de-DE")) {
                var screen = run.Frames(200).Screen();
                Assert.Contains("Title  \"Your data, your choice\"", screen);
                Assert.Contains("Text  \"" + Application.productName + " uses your data", screen);
                run.Click("OptInButton").Frames(200);
                Assert.Equal("German", Contexts.sharedInstance.app.language.Value);
                Assert.Contains("LevelLabel  \"Level 1\"", run.Screen());
                Assert.Contains("Label  \"Pick a colour\"", run.Screen());
                OpenSettings(run);
                Assert.Contains("Label  \"Restore purchases\"", run.Screen());
                run.Click("BackButton").Frames(60).Click("PlayButton").Frames(60);
                Miss(run, 3);
                Assert.Contains("FailedText  \"Watch a video to get 3 more shots.\" #262633FF", run.Screen());
            }
        }

        /// <summary>
        /// Top is the screen height minus the safe area's yMax, and Bottom is its yMin. For
        /// example, a height of 1920 with yMax 1850 gives Top 70. The canvas's Top and Bottom
        /// elements take those heights, the banner takes 150, and the camera sits at a negative z.
        /// </summary>
        [Fact]
        public void TheScreensSafeAreaReachesTheCanvasCameraAndBanner() {
            using (var run = new GameRun()) {
                run.StartUp();
                var safeArea = Contexts.sharedInstance.app.safeArea;
                Assert.Equal(Screen.height - (int)Screen.safeArea.yMax, safeArea.Top);
                Assert.Equal((int)Screen.safeArea.yMin, safeArea.Bottom);
                var canvas = GameScenes.FindActive("AppCanvas")[0];
                Assert.Equal(new Vector2(1080, 1920), canvas.GetComponent<CanvasScaler>().referenceResolution);
                Assert.Equal(safeArea.Top, canvas.transform.Find("Top").GetComponent<LayoutElement>().preferredHeight);
                Assert.Equal(safeArea.Bottom, canvas.transform.Find("Bottom").GetComponent<LayoutElement>().preferredHeight);
                var banner = GameScenes.FindActive("Banner")[0];
                Assert.Equal(150, banner.GetComponent<LayoutElement>().preferredHeight);
                Assert.Equal(150, banner.GetComponent<RectTransform>().sizeDelta.y);
                Assert.True(Camera.main.transform.position.z < 0);
            }
        }

        /// <summary>
        /// The de-DE culture brings up the consent popup first. A leftward drag of 300 on BackArea
        /// leaves settings open, while a rightward drag of 600 closes it.
        /// </summary>
        [Fact]
        public void BackAndSwipeBackCloseTheTopScreenOrPopupButNotThoseThatMayNotClose() {
            using (var run = new GameRun(culture: "de-DE")) {
                run.Frames(200).Click("OptInButton").Frames(200);
                OpenSettings(run).Click("GdprButton").Frames(60);
                Assert.True(run.IsShown("GdprOptOutPopup"));
                run.Key("Escape").Frames(60);
                Assert.False(run.IsShown("GdprOptOutPopup"));
                Assert.True(run.IsShown("SettingsScreen"));
                run.Drag(-300, 0, "BackArea").Frames(60);
                Assert.True(run.IsShown("SettingsScreen"));
                run.Drag(600, 0, "BackArea").Frames(60);
                Assert.False(run.IsShown("SettingsScreen"));
                run.Click("SettingsButton").Frames(60).Key("Escape").Frames(60);
                Assert.False(run.IsShown("SettingsScreen"));
                // The pause screen's state is checked only by this Escape, which must leave
                // MainMenu shown.
                run.Key("Escape").Frames(60);
                Assert.True(run.IsShown("MainMenu"));
                run.Click("PlayButton").Frames(60);
                Miss(run, 3);
                // After the three misses, Escape must not close the fail popup, as it is one that
                // may not close.
                run.Key("Escape").Frames(60);
                Assert.True(run.IsShown("LevelFailPopup"));
            }
        }
    }
}
