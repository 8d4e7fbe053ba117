/// <summary>
/// Ad backend contract: show or destroy a banner, read readiness flags for interstitials and
/// rewarded videos, show each with a trigger string and result callbacks, and receive app pause
/// changes.
/// </summary>
public interface IAdProvider {
  void ShowBanner();
  void DestroyBanner();

  bool IsInterstitialReady { get; }
  void ShowInterstitial(string trigger, System.Action<bool> onComplete);

  bool IsRewardedVideoReady { get; }
  void ShowRewardedVideo(string trigger, System.Action<bool> onRewardedVideo,
                         System.Action onRewardedVideoFailed);

  void OnApplicationPause(bool pauseStatus);
}
