/// <summary>
/// Analytics contract with three interstitial count methods (10, 25 and 100) and interstitial show,
/// click and fail. It adds rewarded-video show, complete, click and fail, rating, session start and
/// an end with a duration, and GDPR consent. It also covers cross-promo entries and per-level
/// complete, retry and continue, plus completing all levels. Both show methods take a theme string,
/// and interstitial show also takes a running total.
/// </summary>
public interface ITracker {
  // Interstitials

  void TrackInterstitials10();
  void TrackInterstitial25();
  void TrackInterstitials100();

  void TrackInterstitialShow(string trigger, int total, string theme);
  void TrackInterstitialClick(string trigger);
  void TrackInterstitialFail(string trigger);

  // Rewarded Videos

  void TrackRewardedVideoShow(string trigger, string theme);
  void TrackRewardedVideoComplete(string trigger);
  void TrackRewardedVideoClick(string trigger);
  void TrackRewardedVideoFail(string trigger);

  // Rate
  void TrackRate();

  // Session

  void TrackSessionStart();
  void TrackSessionEnd(int duration);

  // Consent

  void SetGdprConsent(bool consent);

  // Xpromo

  void TrackXpromo(XpromoEntry entry);

  // Game Start/Complete/Retry/Continue
  void TrackCompleteAllLevels(int level);
  void TrackLevelComplete(int level);
  void TrackRetry(int level);
  void TrackContinue(int level);
}
