/*
 * Wraps the MAX SDK on Android for banner, interstitial and rewarded ads. The constructor starts
 * SDK initialisation and registers for the app-initialized event. CheckReady sets consent,
 * subscribes the ad callbacks and starts the first loads only after both have arrived. Each show
 * call stores a trigger and callbacks that the SDK handlers later use for tracking and for a
 * single notification. Closed ads are reloaded, and failed ones are retried after a fixed delay.
 */
using DG.Tweening;
using DesperateDevs.Logging;

public class MaxAdProvider : IAdProvider, IAnyAppInitializedListener {
    Logger _logger = fabl.GetLogger(typeof(MaxAdProvider).FullName);

    readonly Contexts _contexts;

    /// <summary>
    /// Both flags must be true before CheckReady continues, because the SDK and app events may
    /// arrive in either order.
    /// </summary>
    bool _isSdkInitialized;
    bool _isAppInitialized;

    readonly string _bannerAdUnitId;

    readonly string _interstitialAdUnitId;
    /// <summary>
    /// Set only by a successful ShowInterstitial and cleared after the first hide or failure event
    /// invokes it.
    /// </summary>
    System.Action<bool> _onInterstitialComplete;
    int _interstitialRetries;

    readonly string _rewardedAdUnitId;
    System.Action<bool> _onRewardedVideo;
    System.Action _onRewardedVideoFailed;
    /// <summary>
    /// Reset at each rewarded show and set by the reward event, then read on hide so the caller
    /// learns whether the reward was granted.
    /// </summary>
    bool _receivedReward;
    int _rewardedVideoRetries;

    /// <summary>
    /// Holds the trigger of the most recent show call, attached to every tracking event until the
    /// next show replaces it.
    /// </summary>
    string _trigger = string.Empty;

    public MaxAdProvider(Contexts contexts) {
        _contexts = contexts;
        _bannerAdUnitId = _contexts.config.service.BannerAdUnitId();
        _interstitialAdUnitId = _contexts.config.service.InterstitialAdUnitId();
        _rewardedAdUnitId = _contexts.config.service.RewardedAdUnitId();

        // Registering through an app entity is what makes OnAnyAppInitialized get called.
        _contexts.app.CreateEntity().AddAnyAppInitializedListener(this);

        // The handler is subscribed before InitializeSdk is called, so it is in place when
        // initialisation completes.
        MaxSdkCallbacks.OnSdkInitializedEvent += delegate (MaxSdkBase.SdkConfiguration sdkConfiguration) {
            _logger.Debug("MaxSdkCallbacks.OnSdkInitializedEvent");
            _isSdkInitialized = true;
            CheckReady();
        };

        MaxSdkAndroid.SetSdkKey(_contexts.config.service.MaxSdkKey);
        MaxSdkAndroid.InitializeSdk();
    }

    public void OnAnyAppInitialized(AppEntity entity) {
        _isAppInitialized = true;
        CheckReady();
    }

    /// <summary>
    /// Reached from both the SDK event and the app event, but it only proceeds on whichever call
    /// finds both flags set.
    /// </summary>
    void CheckReady() {
        if (!_isSdkInitialized || !_isAppInitialized) {
            return;
        }

        _logger.Debug("Initialize");

        MaxSdkAndroid.SetIsAgeRestrictedUser(false);
        // Consent comes from the app's GDPR consent component, which must be present by this
        // point.
        MaxSdkAndroid.SetHasUserConsent(_contexts.app.continueWithGdprConsent.Value);

        // With ads disabled, interstitial callbacks are never subscribed and nothing is loaded,
        // while rewarded video below is still set up.
        if (!_contexts.app.areAdsDisabled) {
            _logger.Debug("Initialize interstitials");
            InitializeInterstitialAds();
            LoadInterstitial();
        }
        else {
            _logger.Debug("Initialize interstitials - Ignore because ads are disabled");
        }

        _logger.Debug("Initialize rewarded video");
        InitializeRewardedAds();
        LoadRewardedAd();
    }

    public void OnApplicationPause(bool pauseStatus) {
    }

    #region Banner

    /// <summary>
    /// Any configured position other than Top ends up at bottom centre.
    /// </summary>
    public void ShowBanner() {
        var bannerPosition = MaxSdkBase.BannerPosition.BottomCenter;

        switch (_contexts.config.service.BannerPosition) {
            case BannerPosition.Top:
                bannerPosition = MaxSdkBase.BannerPosition.TopCenter;
                break;
            case BannerPosition.Bottom:
                bannerPosition = MaxSdkBase.BannerPosition.BottomCenter;
                break;
        }

        _logger.Debug("ShowBanner " + bannerPosition);
        MaxSdkAndroid.CreateBanner(_bannerAdUnitId, bannerPosition);
        MaxSdkAndroid.ShowBanner(_bannerAdUnitId);
    }

    public void DestroyBanner() {
        _logger.Debug("DestroyBanner");
        MaxSdkAndroid.HideBanner(_bannerAdUnitId);
        MaxSdkAndroid.DestroyBanner(_bannerAdUnitId);
    }

    #endregion Banner

    #region Interstitial

    public bool IsInterstitialReady => MaxSdkAndroid.IsInterstitialReady(_interstitialAdUnitId);

    /// <summary>
    /// If no interstitial is loaded, onComplete receives false at once and nothing is stored.
    /// Otherwise the callback waits for the hide or failure event.
    /// </summary>
    public void ShowInterstitial(string trigger, System.Action<bool> onComplete) {
        if (IsInterstitialReady) {
            _logger.Debug("ShowInterstitial");
            _trigger = trigger;
            _onInterstitialComplete = onComplete;
            MaxSdkAndroid.ShowInterstitial(_interstitialAdUnitId);
        }
        else {
            _logger.Debug("ShowInterstitial - not loaded yet");
            onComplete?.Invoke(false);
        }
    }

    public void InitializeInterstitialAds() {
        _logger.Debug("InitializeInterstitialAds");
        MaxSdkCallbacks.OnInterstitialLoadedEvent += OnInterstitialLoadedEvent;
        MaxSdkCallbacks.OnInterstitialDisplayedEvent += OnInterstitialDisplayedEvent;
        MaxSdkCallbacks.OnInterstitialClickedEvent += OnInterstitialClickedEvent;
        MaxSdkCallbacks.OnInterstitialHiddenEvent += OnInterstitialHiddenEvent;
        MaxSdkCallbacks.OnInterstitialLoadFailedEvent += OnInterstitialLoadFailedEvent;
        MaxSdkCallbacks.OnInterstitialAdFailedToDisplayEvent += OnInterstitialAdFailedToDisplayEvent;
    }

    void LoadInterstitial() {
        _logger.Debug("LoadInterstitial");
        MaxSdkAndroid.LoadInterstitial(_interstitialAdUnitId);
    }

    void OnInterstitialLoadedEvent(string adUnitId) {
        _interstitialRetries = 0;
    }

    void OnInterstitialDisplayedEvent(string adUnitId) {
        _logger.Debug("OnInterstitialDisplayedEvent");
        TrackingService.Instance.TrackInterstitialShow(_trigger);
    }

    void OnInterstitialClickedEvent(string adUnitId) {
        _logger.Debug("OnInterstitialClickedEvent");
        TrackingService.Instance.TrackInterstitialClick(_trigger);
    }

    /// <summary>
    /// A hidden interstitial reports true, then the next one is requested so that one can be ready
    /// later.
    /// </summary>
    void OnInterstitialHiddenEvent(string adUnitId) {
        _logger.Debug("OnInterstitialHiddenEvent");
        NotifyInterstitialComplete(true);
        LoadInterstitial();
    }

    /// <summary>
    /// A load failure is tracked with the last trigger, reports false to any callback still waiting
    /// and schedules another load through a DOTween delayed call.
    /// </summary>
    void OnInterstitialLoadFailedEvent(string adUnitId, int errorCode) {
        _logger.Debug("OnInterstitialLoadFailedEvent");
        TrackingService.Instance.TrackInterstitialFail(_trigger);
        NotifyInterstitialComplete(false);
        DOVirtual.DelayedCall(GetAndIncreaseInterstitialFailRetryInterval(), LoadInterstitial).Play();
    }

    void OnInterstitialAdFailedToDisplayEvent(string adUnitId, int errorCode) {
        _logger.Debug("OnInterstitialAdFailedToDisplayEvent");
        NotifyInterstitialComplete(false);
        DOVirtual.DelayedCall(GetAndIncreaseInterstitialFailRetryInterval(), LoadInterstitial).Play();
    }

    /// <summary>
    /// Invoking then clearing means a second event for the same show cannot notify the caller
    /// again.
    /// </summary>
    void NotifyInterstitialComplete(bool success) {
        _onInterstitialComplete?.Invoke(success);
        _onInterstitialComplete = null;
    }

    /// <summary>
    /// Always returns 2, used as the delay in seconds before a failed ad is loaded again.
    /// </summary>
    int GetAndIncreaseInterstitialFailRetryInterval() =>
        2;

    #endregion Interstitial

    #region Rewarded Video

    public bool IsRewardedVideoReady => MaxSdkAndroid.IsRewardedAdReady(_rewardedAdUnitId);

    /// <summary>
    /// If no rewarded ad is ready, only onRewardedVideoFailed runs. Otherwise both callbacks are
    /// stored and the reward flag is cleared before showing.
    /// </summary>
    public void ShowRewardedVideo(string trigger, System.Action<bool> onRewardedVideo, System.Action onRewardedVideoFailed) {
        if (IsRewardedVideoReady) {
            _logger.Debug("ShowRewardedVideo");
            _trigger = trigger;
            _onRewardedVideo = onRewardedVideo;
            _onRewardedVideoFailed = onRewardedVideoFailed;
            _receivedReward = false;
            MaxSdkAndroid.ShowRewardedAd(_rewardedAdUnitId);
        }
        else {
            _logger.Debug("ShowRewardedVideo - not loaded yet");
            onRewardedVideoFailed?.Invoke();
        }
    }

    public void InitializeRewardedAds() {
        _logger.Debug("InitializeRewardedAds");
        MaxSdkCallbacks.OnRewardedAdLoadedEvent += OnRewardedAdLoadedEvent;
        MaxSdkCallbacks.OnRewardedAdDisplayedEvent += OnRewardedAdDisplayedEvent;
        MaxSdkCallbacks.OnRewardedAdClickedEvent += OnRewardedAdClickedEvent;
        MaxSdkCallbacks.OnRewardedAdReceivedRewardEvent += OnRewardedAdReceivedRewardEvent;
        MaxSdkCallbacks.OnRewardedAdHiddenEvent += OnRewardedAdHiddenEvent;
        MaxSdkCallbacks.OnRewardedAdLoadFailedEvent += OnRewardedAdLoadFailedEvent;
        MaxSdkCallbacks.OnRewardedAdFailedToDisplayEvent += OnRewardedAdFailedToDisplayEvent;
    }

    /// <summary>
    /// Marks rewarded video as available, and LoadRewardedAd sets this back to false whenever a new
    /// load begins.
    /// </summary>
    void OnRewardedAdLoadedEvent(string adUnitId) {
        _rewardedVideoRetries = 0;
        _contexts.app.isRewardedVideoAvailable = true;
    }

    void LoadRewardedAd() {
        _logger.Debug("LoadRewardedAd");
        _contexts.app.isRewardedVideoAvailable = false;
        MaxSdkAndroid.LoadRewardedAd(_rewardedAdUnitId);
    }

    void OnRewardedAdDisplayedEvent(string adUnitId) {
        _logger.Debug("OnRewardedAdDisplayedEvent");
        TrackingService.Instance.TrackRewardedVideoShow(_trigger);
    }

    void OnRewardedAdClickedEvent(string adUnitId) {
        _logger.Debug("OnRewardedAdClickedEvent");
        TrackingService.Instance.TrackRewardedVideoClick(_trigger);
    }

    void OnRewardedAdReceivedRewardEvent(string adUnitId, MaxSdkBase.Reward reward) {
        _logger.Debug("OnRewardedAdReceivedRewardEvent " + reward);
        _receivedReward = true;
    }

    /// <summary>
    /// Closing the ad reports completion with the reward flag, then starts the next load, which
    /// marks rewarded video unavailable until it arrives.
    /// </summary>
    void OnRewardedAdHiddenEvent(string adUnitId) {
        _logger.Debug("OnRewardedAdHiddenEvent");
        NotifyRewardedVideoComplete();
        LoadRewardedAd();
    }

    /// <summary>
    /// Calls the failure callback if one is still set, tracks the failure and retries the load
    /// after the fixed delay.
    /// </summary>
    void OnRewardedAdLoadFailedEvent(string adUnitId, int errorCode) {
        _logger.Debug("OnRewardedAdLoadFailedEvent " + errorCode);
        TrackingService.Instance.TrackRewardedVideoFail(_trigger);
        NotifyRewardedVideoFail();
        DOVirtual.DelayedCall(GetAndIncreaseRewardedVideoFailRetryInterval(), LoadRewardedAd).Play();
    }

    void OnRewardedAdFailedToDisplayEvent(string adUnitId, int errorCode) {
        _logger.Debug("OnRewardedAdFailedToDisplayEvent " + errorCode);
        NotifyRewardedVideoFail();
        DOVirtual.DelayedCall(GetAndIncreaseRewardedVideoFailRetryInterval(), LoadRewardedAd).Play();
    }

    int GetAndIncreaseRewardedVideoFailRetryInterval() =>
        2;

    /// <summary>
    /// Tracks completion only when a reward arrived and passes that flag on. Both callbacks are
    /// then cleared, so a later failure cannot also notify this show.
    /// </summary>
    void NotifyRewardedVideoComplete() {
        if (_receivedReward) {
            TrackingService.Instance.TrackRewardedVideoComplete(_trigger);
        }

        _onRewardedVideo?.Invoke(_receivedReward);
        _onRewardedVideo = null;
        _onRewardedVideoFailed = null;
    }

    void NotifyRewardedVideoFail() {
        _onRewardedVideoFailed?.Invoke();
        _onRewardedVideoFailed = null;
    }

    #endregion Rewarded Video
}
