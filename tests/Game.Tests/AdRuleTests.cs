/*
 * Checks AdService's interstitial pacing by setting the app context's last-show time and skip
 * count directly, asking for an interstitial, and checking whether it shows, when the completion
 * callback runs and how the counters move. Each case starts a fresh GameRun, so one case's
 * settings do not carry into the next.
 */
using Xunit;

namespace Game.Tests {
    /// <summary>AdService's interstitial pacing (GameConfig: 30 ad-free seconds, 2 skips).</summary>
    public class AdRuleTests {
        /// <summary>
        /// With 30 ad-free seconds and 2 skips: a show 31 s ago is past the time, 29 s ago with 1
        /// skip is skipped and the count becomes 2, and 5 s ago with 2 skips already counted shows
        /// anyway.
        /// </summary>
        [Theory]
        [InlineData(31, 0, true)]
        [InlineData(29, 1, false)]
        [InlineData(5, 2, true)]
        public void InterstitialShowsPastTheAdFreeTimeOrTheSkips(int secondsAgo, int skipped, bool shows) {
            using (var run = new GameRun()) {
                run.StartUp();
                var app = Contexts.sharedInstance.app;
                app.ReplaceLastInterstitial(TimeService.Instance.UtcNow.AddSeconds(-secondsAgo));
                app.ReplaceSkippedInterstitial(skipped);
                var completed = false;

                AdService.Instance.ShowInterstitial("test", () => completed = true);

                Assert.Equal(shows, app.isShowingAd);
                Assert.Equal(!shows, completed);
                Assert.Equal(shows ? skipped : skipped + 1, app.skippedInterstitial.Value);
                if (shows) {
                    // Sixty frames let the shown ad finish; only then does the callback run, the
                    // skip count return to 0 and the last-show time move to about now.
                    run.Frames(60);
                    Assert.True(completed);
                    Assert.Equal(0, app.skippedInterstitial.Value);
                    Assert.True((TimeService.Instance.UtcNow - app.lastInterstitial.Value).TotalSeconds < 5);
                }
            }
        }

        [Fact]
        public void NoInterstitialWhileAdsAreDisabledAndNoSkipCounted() {
            using (var run = new GameRun()) {
                run.StartUp();
                var app = Contexts.sharedInstance.app;
                app.areAdsDisabled = true;
                app.ReplaceSkippedInterstitial(5);
                var completed = false;

                AdService.Instance.ShowInterstitial("test", () => completed = true);

                // With ads disabled the callback runs at once and the skip count of 5 is left
                // alone, so the skip rule is not fed.
                Assert.True(completed);
                Assert.False(app.isShowingAd);
                Assert.Equal(5, app.skippedInterstitial.Value);
            }
        }
    }
}
