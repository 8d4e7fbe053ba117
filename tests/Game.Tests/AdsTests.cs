/*
 * Drives the ad, purchase, cross-promotion and debug-option paths through the UI, and checks the
 * ad, store, analytics and platform lines that TakeOutput collects. Several tests reuse one save
 * folder across GameRun instances to check what a restart of the app keeps. Purchase tests wait
 * the full payment sheet time before checking the outcome.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests {
    public class AdsTests {
        // The store stand-in keeps its payment sheet open for 10 s before it answers.
        const int PaymentSheetFrames = 600;

        /// <summary>
        /// Starts the game, opens the pause menu and waits 60 frames; it returns the same run, so
        /// callers can still dispose it in their using block.
        /// </summary>
        static GameRun Paused(GameRun run) {
            return run.StartUp().Click("PauseButton").Frames(60);
        }

        [Fact]
        public void NoAdsPurchaseIsNotPaidSoAdsStayOnAndRestoreDoesWhatAndroidAllows() {
            using (var run = Paused(new GameRun())) {
                run.Click("NoAdsButton").Frames(2);
                Assert.True(run.IsShown("AsyncLoading"));
                // Waiting out the payment sheet lets the store answer; when it is unpaid, the
                // loading overlay closes and both the No Ads button and the banner stay.
                run.Frames(PaymentSheetFrames);
                Assert.Contains("[Store] Not paid", run.TakeOutput());
                Assert.False(run.IsShown("AsyncLoading"));
                Assert.True(run.IsShown("NoAdsButton"));
                Assert.True(run.IsShown("Banner"));

                // Restore is refused on Android: the failure prints at once, and two frames later
                // no loading overlay is left.
                run.Click("SettingsButton").Frames(60).Click("RestorePurchasesButton");
                Assert.Contains("Restore purchases failed. Not supported on this platform. Current = Android", run.TakeOutput());
                run.Frames(2);
                Assert.False(run.IsShown("AsyncLoading"));
            }
        }

        [Fact]
        public void APaidPurchaseWhoseReceiptIsRefusedLeavesAdsOn() {
            using (var run = Paused(new GameRun())) {
                UnityEngine.Purchasing.StandInStore.PayNextPurchase = true;
                run.Click("NoAdsButton").Frames(PaymentSheetFrames);
                // Even when paid, this purchase leaves ads enabled and the No Ads button shown.
                Assert.False(Contexts.sharedInstance.app.areAdsDisabled);
                Assert.True(run.IsShown("NoAdsButton"));
            }
        }

        [Fact]
        public void BannerShowsInterstitialsWaitForSkipsRewardedReportsAndEachAdIsTrackedAndCounted() {
            string save;
            using (var run = new GameRun()) {
                save = run.SavePath;
                run.StartUp();
                Assert.Contains("[MaxSdk] ShowBanner", run.TakeOutput());
                // Within the ad-free time: the first two restarts only count skips, the third shows the ad.
                run.Click("RestartButton").Frames(60).Click("RestartButton").Frames(60);
                Assert.DoesNotContain("[MaxSdk] ShowInterstitial", run.TakeOutput());
                run.Click("RestartButton").Frames(60);
                var output = run.TakeOutput();
                Assert.Contains("[MaxSdk] ShowInterstitial", output);
                Assert.Contains("TrackInterstitialShow - total: 1", output);
                Assert.Contains("[Analytics] CustomEvent interstitial_show", output);

                // The debug option shows a rewarded video directly; after 60 frames it has logged
                // its analytics event and reported completion with True.
                run.Option("ShowRewardedVideo").Frames(60);
                output = run.TakeOutput();
                Assert.Contains("[Analytics] CustomEvent rewarded_video_show", output);
                Assert.Contains("ShowRewardedVideo - onComplete True", output);
            }
            // Reopening the same save folder is a restart; after three interstitial requests in a
            // row, the tracked total must read 2.
            using (var run = new GameRun(save)) {
                run.StartUp().Option("ShowInterstitial").Option("ShowInterstitial").Option("ShowInterstitial").Frames(60);
                Assert.Contains("TrackInterstitialShow - total: 2", run.TakeOutput());
            }
        }

        [Fact]
        public void LoadingOverlayShowsItsCloseButtonWhenCancelableAndCloses() {
            using (var run = Paused(new GameRun())) {
                run.Click("NoAdsButton").Frames(2);
                Assert.True(run.IsShown("AsyncLoading"));
                Assert.False(run.IsShown("CloseButton"));
                // At 8 s the 10 s payment sheet has not answered, so the overlay is still up and
                // its close button can be clicked; closing hides the overlay two frames later.
                run.Frames(8 * 60);
                Assert.True(run.IsShown("AsyncLoading"));
                run.Click("CloseButton").Frames(2);
                Assert.False(run.IsShown("AsyncLoading"));
            }
        }

        [Fact]
        public void XpromoTileOpensTheOtherGamesStorePageAndIsTracked() {
            using (var run = Paused(new GameRun())) {
                // The tile promotes one of two games, and the test reads which one from the screen
                // text. The expected store id is built from that name, for example "Other Game"
                // becomes othergame. Earlier output is then dropped so the checks see only what
                // the click prints.
                var game = run.Screen().Contains("\"Other Game\"") ? "Other Game" : "Another Game";
                run.TakeOutput();
                run.Click("Xpromo");
                var output = run.TakeOutput();
                Assert.Contains("[Application] OpenURL market://details?id=com.example." + game.Replace(" ", "").ToLowerInvariant(), output);
                Assert.Contains("[Analytics] CustomEvent xpromo {xpromo=" + game + "}", output);
            }
        }

        [Fact]
        public void TheLevelCompletePanelPromotesTheOtherGameOnItsLevels() {
            using (var run = new GameRun()) {
                // Saving HighestLevel 2 before start-up makes the run open on level 3, whose level
                // complete panel this test expects to carry the promotion tile.
                PlayerPrefs.SetInt("HighestLevel", 2);
                run.StartUp();
                Play.PlayLevel(run);
                run.Frames(200).TakeOutput();
                run.Click("Xpromo");
                Assert.Contains("[Application] OpenURL market://details?id=com.example.", run.TakeOutput());
            }
        }

        [Fact]
        public void DebugOptionsDoWhatTheirNamesSay() {
            string save;
            using (var run = new GameRun()) {
                save = run.SavePath;
                run.StartUp().TakeOutput();
                run.Option("DisableAds").Frames(2);
                Assert.Contains("[MaxSdk] DestroyBanner", run.TakeOutput());
                Assert.False(run.IsShown("Banner"));
                run.Option("EnableAds").Frames(2);
                Assert.Contains("[MaxSdk] ShowBanner", run.TakeOutput());
                Assert.True(run.IsShown("Banner"));
                // The token line must have at least one word character after its label, so an
                // empty token fails.
                run.Option("ShowMediationDebugger").Option("PrintFirebaseMessagingToken");
                var output = run.TakeOutput();
                Assert.Contains("[MaxSdk] ShowMediationDebugger", output);
                Assert.Matches(@"\[Log\] Firebase Messaging Token \w+", output);
                run.Option("DisableAds").Option("OptOut").Frames(2);
            }
            using (var run = new GameRun(save)) {
                var output = run.StartUp().TakeOutput();
                Assert.Contains("[MaxSdk] SetHasUserConsent False", output);
                Assert.DoesNotContain("[MaxSdk] ShowBanner", output);
                // The forced popup is kept for the next start; with the default en-US culture the
                // popup would otherwise not show (see ConsentTests).
                run.Option("ForceGdprPopup").Frames(2);
            }
            using (var run = new GameRun(save)) {
                Assert.True(run.StartUp().IsShown("GdprPopup"));
                // Deleting user data undoes the saved opt-out and disabled ads, so the last run
                // starts with consent given, no popup and the banner back.
                run.Option("DeleteUserData");
            }
            using (var run = new GameRun(save)) {
                var output = run.StartUp().TakeOutput();
                Assert.False(run.IsShown("GdprPopup"));
                Assert.Contains("[MaxSdk] SetHasUserConsent True", output);
                Assert.Contains("[MaxSdk] ShowBanner", output);
            }
        }
    }
}
