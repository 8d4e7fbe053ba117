/*
 * Unique ServiceConfig component in the Config context with third-party service settings. It holds
 * the iOS app id for rating, the MAX SDK key, the banner position and per-platform banner,
 * interstitial and rewarded ad unit ids. It also holds the Tenjin API key and the cross-promo
 * entries.
 */
using Entitas.CodeGeneration.Attributes;

[Config][Unique][ComponentName("ServiceConfig")][GameKit.ScriptableConfig]
public interface IServiceConfig {

  [GameKit.ConfigHeader("App Rating")] string IosAppId { get; }

  [GameKit.ConfigHeader("Max Ads")] string MaxSdkKey { get; }
  BannerPosition BannerPosition { get; }
  string AndroidBannerAdUnitId { get; }
  string AndroidInterstitialAdUnitId { get; }
  string AndroidRewardedAdUnitId { get; }
  string IosInterstitialAdUnitId { get; }
  string IosRewardedAdUnitId { get; }
  string IosBannerAdUnitId { get; }

  [GameKit.ConfigHeader("Tenjin")] string TenjinApiKey { get; }

  [GameKit.ConfigHeader("Xpromo")] XpromoEntry[] XpromoEntries { get; }
}
