/// <summary>
/// Analytics event and parameter keys as lowercase snake_case strings. They cover the theme
/// parameter, and interstitial and rewarded-video show, click and fail. They also cover rate,
/// session start and end with a duration key, and cross-promo.
/// </summary>
public static class TrackingEvents {
  public const string Theme = "theme";

  public const string InterstitialShow = "interstitial_show";
  public const string InterstitialClick = "interstitial_click";
  public const string InterstitialFail = "interstitial_fail";

  public const string RewardedVideoShow = "rewarded_video_show";
  public const string RewardedVideoClick = "rewarded_video_click";
  public const string RewardedVideoFail = "rewarded_video_fail";

  public const string Rate = "rate";

  public const string SessionStart = "session_start";
  public const string SessionEnd = "session_end";
  public const string Duration = "duration";

  public const string Xpromo = "xpromo";
}
