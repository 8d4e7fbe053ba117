/// <summary>
/// Extension methods giving IServiceConfig platform-neutral ad unit accessors; each returns the
/// matching Android ad unit ID.
/// </summary>
public static class MaxConfigExtension
{
	public static string BannerAdUnitId(this IServiceConfig config) { return config.AndroidBannerAdUnitId; }
	public static string InterstitialAdUnitId(this IServiceConfig config) { return config.AndroidInterstitialAdUnitId; }
	public static string RewardedAdUnitId(this IServiceConfig config) { return config.AndroidRewardedAdUnitId; }
}
