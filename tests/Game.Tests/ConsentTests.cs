/*
 * Checks the GDPR consent flow by culture. The popup holds back the game until it is answered. The
 * answer, and later changes made in Data Settings, are saved across restarts. LocaleService
 * decides which country codes need consent.
 */
using Xunit;

namespace Game.Tests {
    public class ConsentTests {
        [Fact]
        public void EuRegionAsksForConsentOnceAndOptingInStartsTheGame() {
            string save;
            using (var run = new GameRun(culture: "de-DE")) {
                save = run.SavePath;
                // Pressing Escape after the splash leaves the popup up and the game UI hidden, so
                // consent cannot be skipped that way.
                run.Frames(120).Key("Escape").Frames(10);
                Assert.True(run.IsShown("GdprPopup"));
                Assert.False(run.IsShown("GameUi"));
                run.Click("OptInButton").StartUp();
                Assert.False(run.IsShown("GdprPopup"));
                Assert.Contains("LevelLabel  \"Level 1\"", run.Screen());
            }
            // The second run on the same save must not ask again, and it reports the saved consent
            // of True.
            using (var run = new GameRun(save, "de-DE")) {
                run.StartUp();
                Assert.False(run.IsShown("GdprPopup"));
                Assert.Contains("SetGdprConsent - consent: True", run.TakeOutput());
            }
            using (var run = new GameRun(culture: "en-US")) {
                run.Frames(120);
                Assert.False(run.IsShown("GdprPopup"));
            }
        }

        [Fact]
        public void DataSettingsOptOutAndBackInShowTheRestartScreenAndAreSaved() {
            string save;
            using (var run = new GameRun(culture: "en-GB")) {
                save = run.SavePath;
                run.Frames(120).Click("OptInButton").StartUp();
                run.Click("PauseButton").Frames(120).Click("SettingsButton").Frames(60).Click("GdprButton").Frames(60);
                Assert.Contains("Share my data", run.Screen());
                // Turning sharing off and saving asks for confirmation first; only after
                // confirming does the restart notice show.
                run.Click("ShareDataSwitch").Click("SaveButton").Frames(60);
                Assert.True(run.IsShown("GdprOptOutConfirmationScreen"));
                run.Click("ConfirmButton").Frames(60);
                Assert.Contains("Restart needed", run.Screen());
            }
            using (var run = new GameRun(save, "en-GB")) {
                run.StartUp();
                Assert.Contains("SetGdprConsent - consent: False", run.TakeOutput());
                // With consent off, the pause menu offers a reminder button; its delete button
                // opens a mail request to delete data.
                run.Click("PauseButton").Frames(120).Click("GdprReminderButton").Frames(60).Click("DeleteButton");
                Assert.Contains("[Application] OpenURL mailto:optout@studio.example?subject=Delete%20Data%20Request", run.TakeOutput());
                // Turning sharing back on and saving goes straight to the restart notice, with no
                // confirmation step.
                run.Click("ShareDataSwitch").Click("SaveButton").Frames(60);
                Assert.Contains("Restart needed", run.Screen());
            }
            using (var run = new GameRun(save, "en-GB")) {
                run.StartUp();
                Assert.Contains("SetGdprConsent - consent: True", run.TakeOutput());
                run.Click("PauseButton").Frames(120);
                Assert.False(run.IsShown("GdprReminderButton"));
            }
        }

        /// <summary>
        /// The first list holds the 28 codes expected to need consent, the EU members plus GB; the
        /// second list, which includes CH, NO, IS and LI, is expected not to.
        /// </summary>
        [Theory]
        [InlineData("AT BE BG HR CY CZ DK EE FI FR DE GR HU IE IT LV LT LU MT NL PL PT RO SK SI ES SE GB", true)]
        [InlineData("US CH NO IS LI TR RU UA CA BR JP", false)]
        public void ConsentIsNeededInTheEuAndGbOnly(string countries, bool needed) {
            var locale = new LocaleService();
            foreach (var country in countries.Split(' ')) {
                // The country code is the failure message, so a failing case names its code.
                Assert.True(locale.NeedsGdprConsent(country) == needed, country);
            }
        }
    }
}
