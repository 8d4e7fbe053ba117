// Stand-in for AppLovin MAX: MaxSdkAndroid (the static ad API), written for this project.
using System;
using System.Collections.Generic;

/// <summary>
/// Prints one line per call. Initialising and loads succeed on a later frame; a shown ad reports displayed on
/// the next frame and hidden on the one after (a rewarded ad gives its reward just before hidden).
/// Callbacks come on the main thread through the "[MaxSdk]" object's Update.
/// </summary>
public class MaxSdkAndroid : MaxSdkBase
{
    const string Name = "[MaxSdk]";
    // The error code given when an ad is shown that is not loaded.
    const int AdNotReadyErrorCode = -1;

    static readonly HashSet<string> LoadedInterstitials = new HashSet<string>();
    static readonly HashSet<string> LoadedRewardedAds = new HashSet<string>();

    static MaxSdkAndroid()
    {
        UnityEngine.Engine.Resetting += () =>
        {
            LoadedInterstitials.Clear();
            LoadedRewardedAds.Clear();
        };
    }

    static void Print(string message)
    {
        Console.WriteLine(Name + " " + message);
    }

    static void Later(Action action)
    {
        SdkCallbackQueue.Later(Name, action);
    }

    public static void SetSdkKey(string sdkKey)
    {
        Print("SetSdkKey");
    }

    public static void InitializeSdk()
    {
        Print("InitializeSdk");
        Later(() => MaxSdkCallbacks.SdkInitialized(new SdkConfiguration()));
    }

    public static void SetHasUserConsent(bool hasUserConsent)
    {
        Print("SetHasUserConsent " + hasUserConsent);
    }

    public static void SetIsAgeRestrictedUser(bool isAgeRestrictedUser)
    {
        Print("SetIsAgeRestrictedUser " + isAgeRestrictedUser);
    }

    public static void ShowMediationDebugger()
    {
        Print("ShowMediationDebugger");
    }

    public static void CreateBanner(string adUnitId, BannerPosition bannerPosition)
    {
        Print("CreateBanner " + adUnitId + " " + bannerPosition);
    }

    public static void ShowBanner(string adUnitId)
    {
        Print("ShowBanner " + adUnitId);
    }

    public static void HideBanner(string adUnitId)
    {
        Print("HideBanner " + adUnitId);
    }

    public static void DestroyBanner(string adUnitId)
    {
        Print("DestroyBanner " + adUnitId);
    }

    public static void LoadInterstitial(string adUnitId)
    {
        Print("LoadInterstitial " + adUnitId);
        Later(() =>
        {
            LoadedInterstitials.Add(adUnitId);
            MaxSdkCallbacks.InterstitialLoaded(adUnitId);
        });
    }

    public static bool IsInterstitialReady(string adUnitId)
    {
        return LoadedInterstitials.Contains(adUnitId);
    }

    public static void ShowInterstitial(string adUnitId)
    {
        Print("ShowInterstitial " + adUnitId);
        if (!LoadedInterstitials.Remove(adUnitId))
        {
            Later(() => MaxSdkCallbacks.InterstitialFailedToDisplay(adUnitId, AdNotReadyErrorCode));
            return;
        }

        Later(() =>
        {
            MaxSdkCallbacks.InterstitialDisplayed(adUnitId);
            Later(() => MaxSdkCallbacks.InterstitialHidden(adUnitId));
        });
    }

    public static void LoadRewardedAd(string adUnitId)
    {
        Print("LoadRewardedAd " + adUnitId);
        Later(() =>
        {
            LoadedRewardedAds.Add(adUnitId);
            MaxSdkCallbacks.RewardedAdLoaded(adUnitId);
        });
    }

    public static bool IsRewardedAdReady(string adUnitId)
    {
        return LoadedRewardedAds.Contains(adUnitId);
    }

    public static void ShowRewardedAd(string adUnitId)
    {
        Print("ShowRewardedAd " + adUnitId);
        if (!LoadedRewardedAds.Remove(adUnitId))
        {
            Later(() => MaxSdkCallbacks.RewardedAdFailedToDisplay(adUnitId, AdNotReadyErrorCode));
            return;
        }

        Later(() =>
        {
            MaxSdkCallbacks.RewardedAdDisplayed(adUnitId);
            Later(() =>
            {
                MaxSdkCallbacks.RewardedAdReceivedReward(adUnitId, new Reward { Label = "reward", Amount = 1 });
                MaxSdkCallbacks.RewardedAdHidden(adUnitId);
            });
        });
    }
}
