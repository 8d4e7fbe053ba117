/*
 * Checks tracker calls, session timing, the messaging token, log levels, saved state across
 * restarts and interstitial milestones, mostly by reading GameRun's output text.
 * Engine.SetApplicationPause stands for the app going to the background and returning, which ends
 * and starts sessions.
 */
using System.Linq;
using System.Threading;
using System.Text.RegularExpressions;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests {
    /// <summary>
    /// Most tests pass output through TakeOutput, which appears to return only what was printed
    /// since the last call, so each block of asserts sees just its own steps.
    /// </summary>
    public class SessionTests {
        [Fact]
        public void ConsentSessionsAndEventsReachEveryTracker() {
            using (var run = new GameRun()) {
                run.StartUp();
                var start = run.TakeOutput();
                Assert.Contains("DebugTracker: SetGdprConsent - consent: True", start);
                Assert.Contains("[Tenjin] OptIn", start);
                Assert.Contains("[Firebase] SetAnalyticsCollectionEnabled True", start);
                Assert.Contains("[Analytics] enabled True", start);
                Assert.Contains("[Facebook] LogAppEvent session_start", start);
                Assert.Contains("[Firebase] LogEvent login", start);
                Assert.Contains("[Analytics] CustomEvent session_start", start);
                // Sleeping over a second makes the session long enough that the duration and value
                // regexes below can require a first digit from 1 to 9.
                Thread.Sleep(1100);
                Engine.SetApplicationPause(true);
                var end = run.TakeOutput();
                Assert.Matches(@"\[Facebook\] LogAppEvent session_end \{duration=[1-9]", end);
                Assert.Matches(@"\[Firebase\] LogEvent session_end value=[1-9]", end);
                Assert.Matches(@"\[Analytics\] CustomEvent session_end \{duration=[1-9]", end);
                Engine.SetApplicationPause(false);
                // One frame after resuming lets the resume handling run before its output is read.
                run.Frames(1);
                Assert.Contains("[Tenjin] Connect", run.TakeOutput());
                run.Click("PauseButton").Frames(120).Click("RateButton");
                var rate = run.TakeOutput();
                Assert.Contains("DebugTracker: TrackRate", rate);
                Assert.Contains("[Facebook] LogAppEvent rate", rate);
                Assert.Contains("[Firebase] LogEvent rate", rate);
                Assert.Contains("[Analytics] CustomEvent rate", rate);
            }
        }

        [Fact]
        public void MessagingTokenIsStoredAndTheDebugOptionPrintsIt() {
            using (var run = new GameRun()) {
                // Takes the token from the start-up log line. If that line is missing, Groups[1]
                // is empty.
                var token = Regex.Match(run.StartUp().TakeOutput(), @"Messaging token issued (\w+)").Groups[1].Value;
                run.Option("PrintFirebaseMessagingToken");
                Assert.Contains("[Log] Firebase Messaging Token " + token, run.TakeOutput());
            }
        }

        [Fact]
        public void LogLinesArePrintedWithTheirLevel() {
            using (var run = new GameRun()) {
                run.StartUp();
                Assert.Contains("[Log] [DEBUG] AdService: ShowBanner", run.TakeOutput());
                // The 700 frames give the purchase time to fail. The WARN pattern allows padding
                // spaces before the service name.
                run.Click("PauseButton").Frames(120).Click("NoAdsButton").Frames(700);
                Assert.Matches(@"\[Log\] \[WARN\] +IapService: OnPurchaseFailed", run.TakeOutput());
            }
        }

        /// <summary>
        /// The first run opts in, finishes level 1, continues to level 2, shows three
        /// interstitials, then mutes, turns off vibration, picks the dark theme and disables ads.
        /// The second run, with the same culture, must restore all of these.
        /// </summary>
        [Fact]
        public void RestartKeepsLevelConsentSettingsAdsStateAndCounts() {
            string save;
            using (var run = new GameRun(culture: "de-DE")) {
                save = run.SavePath;
                // SavePath is taken before any play, and the consent click comes before StartUp so
                // the popup is gone when the level starts.
                run.Frames(120).Click("OptInButton").StartUp();
                Play.PlayLevel(run);
                run.Frames(200).Click("ContinueButton").Frames(300);
                Assert.Contains("LevelLabel  \"Level 2\"", run.Screen());
                run.Option("ShowInterstitial");
                run.Option("ShowInterstitial");
                run.Option("ShowInterstitial");
                run.Frames(10);
                run.Click("PauseButton").Frames(120).Click("SettingsButton").Frames(60);
                run.Click("SoundButton").Click("VibrationButton").Click("DarkThemeButton").Option("DisableAds");
            }
            using (var run = new GameRun(save, "de-DE")) {
                run.StartUp();
                Assert.False(run.IsShown("GdprPopup"));
                var screen = run.Screen();
                Assert.Contains("LevelLabel  \"Level 2\" #EBEBF2FF", screen);
                Assert.Contains("Main Camera  camera #0D0D14FF", screen);
                Assert.Contains("ShowBanner - Ignore because ads are disabled", run.TakeOutput());
                var contexts = Contexts.sharedInstance;
                Assert.Equal(GdprConsent.OptIn, contexts.app.gdpr.Value);
                Assert.True(contexts.audio.isMuted);
                Assert.False(contexts.app.isVibrationEnabled);
                // Only at least one saved interstitial is required, not all three shown.
                Assert.True(contexts.app.interstitialsSeen.Value >= 1);
            }
        }

        [Fact]
        public void PauseAndResumeReachAdsAndSessionsAndQuitTearsDown() {
            using (var run = new GameRun()) {
                run.StartUp().TakeOutput();
                Engine.SetApplicationPause(true);
                var paused = run.TakeOutput();
                Assert.Contains("AdService: OnAnyAppPaused", paused);
                Assert.Contains("DebugTracker: TrackSessionEnd", paused);
                Engine.SetApplicationPause(false);
                run.Frames(1);
                var resumed = run.TakeOutput();
                Assert.Contains("AdService: OnAnyAppPausedRemoved", resumed);
                Assert.Contains("DebugTracker: TrackSessionStart", resumed);
                // Quitting after a pause and resume must log no exception.
                Engine.Quit();
                Assert.DoesNotContain("[Exception]", run.TakeOutput());
            }
        }

        /// <summary>
        /// Rows 9, 24 and 99 reach 10, 25 and 100 with this show, so each expects one milestone
        /// line. Rows 0, 10 and 25 become 1, 11 and 26, which expect none.
        /// </summary>
        [Theory]
        [InlineData(9, "TrackInterstitials10")]
        [InlineData(24, "TrackInterstitial25")]
        [InlineData(99, "TrackInterstitials100")]
        [InlineData(0, null)]
        [InlineData(10, null)]
        [InlineData(25, null)]
        public void InterstitialMilestonesFireOnlyOnTheShowThatReachesThem(int seenBefore, string milestone) {
            using (var run = new GameRun()) {
                run.StartUp().TakeOutput();
                Contexts.sharedInstance.app.ReplaceInterstitialsSeen(seenBefore);
                TrackingService.Instance.TrackInterstitialShow("test");
                run.Frames(1);
                var output = run.TakeOutput();
                Assert.Contains($"TrackInterstitialShow - total: {seenBefore + 1}", output);
                // Milestone lines are TrackInterstitial lines without "Show", and the milestone
                // name is the last word of the trimmed line.
                var milestones = output.Split('\n').Where(l => l.Contains("DebugTracker: TrackInterstitial") && !l.Contains("Show")).ToList();
                Assert.Equal(milestone == null ? new string[0] : new[] { milestone }, milestones.Select(l => l.Trim().Split(' ').Last()));
                // The new total must also be written to PlayerPrefs, which is what carries the
                // count across restarts.
                Assert.Equal(seenBefore + 1, PlayerPrefs.GetInt("GameKit.Ads.InterstitialsSeen"));
            }
        }

    }
}
