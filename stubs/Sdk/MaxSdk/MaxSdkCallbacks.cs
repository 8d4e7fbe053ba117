// Stand-in for AppLovin MAX: MaxSdkCallbacks (the SDK's static events, old int-error-code API), written for this project.
using System;

// The click and load-failure events are never raised here: no ad is clicked and every load succeeds.
#pragma warning disable CS0067

public static class MaxSdkCallbacks
{
    static MaxSdkCallbacks()
    {
        // A new game process starts with no subscribers.
        UnityEngine.Engine.Resetting += () =>
        {
            OnSdkInitializedEvent = null;
            OnInterstitialLoadedEvent = null;
            OnInterstitialLoadFailedEvent = null;
            OnInterstitialDisplayedEvent = null;
            OnInterstitialAdFailedToDisplayEvent = null;
            OnInterstitialClickedEvent = null;
            OnInterstitialHiddenEvent = null;
            OnRewardedAdLoadedEvent = null;
            OnRewardedAdLoadFailedEvent = null;
            OnRewardedAdDisplayedEvent = null;
            OnRewardedAdFailedToDisplayEvent = null;
            OnRewardedAdClickedEvent = null;
            OnRewardedAdReceivedRewardEvent = null;
            OnRewardedAdHiddenEvent = null;
        };
    }

    /// <summary>
    /// The SdkConfiguration passed to this event is empty in this stub, while MAX's carries
    /// initialization details such as the country code.
    /// </summary>
    public static event Action<MaxSdkBase.SdkConfiguration> OnSdkInitializedEvent;

    public static event Action<string> OnInterstitialLoadedEvent;
    public static event Action<string, int> OnInterstitialLoadFailedEvent;
    public static event Action<string> OnInterstitialDisplayedEvent;
    public static event Action<string, int> OnInterstitialAdFailedToDisplayEvent;
    public static event Action<string> OnInterstitialClickedEvent;
    public static event Action<string> OnInterstitialHiddenEvent;

    public static event Action<string> OnRewardedAdLoadedEvent;
    public static event Action<string, int> OnRewardedAdLoadFailedEvent;
    public static event Action<string> OnRewardedAdDisplayedEvent;
    public static event Action<string, int> OnRewardedAdFailedToDisplayEvent;
    public static event Action<string> OnRewardedAdClickedEvent;
    public static event Action<string, MaxSdkBase.Reward> OnRewardedAdReceivedRewardEvent;
    public static event Action<string> OnRewardedAdHiddenEvent;

    // Raised by the MaxSdkAndroid stand-in, always on the main thread.
    internal static void SdkInitialized(MaxSdkBase.SdkConfiguration configuration) => OnSdkInitializedEvent?.Invoke(configuration);
    internal static void InterstitialLoaded(string adUnitId) => OnInterstitialLoadedEvent?.Invoke(adUnitId);
    internal static void InterstitialDisplayed(string adUnitId) => OnInterstitialDisplayedEvent?.Invoke(adUnitId);
    internal static void InterstitialFailedToDisplay(string adUnitId, int errorCode) => OnInterstitialAdFailedToDisplayEvent?.Invoke(adUnitId, errorCode);
    internal static void InterstitialHidden(string adUnitId) => OnInterstitialHiddenEvent?.Invoke(adUnitId);
    internal static void RewardedAdLoaded(string adUnitId) => OnRewardedAdLoadedEvent?.Invoke(adUnitId);
    internal static void RewardedAdDisplayed(string adUnitId) => OnRewardedAdDisplayedEvent?.Invoke(adUnitId);
    internal static void RewardedAdFailedToDisplay(string adUnitId, int errorCode) => OnRewardedAdFailedToDisplayEvent?.Invoke(adUnitId, errorCode);
    internal static void RewardedAdReceivedReward(string adUnitId, MaxSdkBase.Reward reward) => OnRewardedAdReceivedRewardEvent?.Invoke(adUnitId, reward);
    internal static void RewardedAdHidden(string adUnitId) => OnRewardedAdHiddenEvent?.Invoke(adUnitId);
}
