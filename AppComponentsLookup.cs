/*
 * Maps each App context component to a fixed integer index and back. The constants give the index,
 * componentNames gives the name at that index and componentTypes gives the component class. All
 * three must stay in step. The order runs alphabetically by component type name, so adding a
 * component in the middle shifts every index after it. TotalComponents is the entry count of both
 * arrays and one past the last index.
 */
using System;

public static class AppComponentsLookup
{

    /// <summary>
    /// Indices start at zero and rise by one with no gaps, so each constant can index
    /// componentNames and componentTypes directly.
    /// </summary>
    public const int AdsDisabled = 0;

    public const int AllScenesPreloaded = 1;

    public const int AllServicesInitialized = 2;

    /// <summary>
    /// Listener entries are ordinary components in the same table; for example,
    /// AnyAdsDisabledListener takes index 3, and its name and type sit at position 3 of both
    /// arrays.
    /// </summary>
    public const int AnyAdsDisabledListener = 3;

    /// <summary>
    /// Removed-listener entries sort right after their plain listener because 'L' precedes 'R', so
    /// AnyAdsDisabledRemovedListener is 4, one past AnyAdsDisabledListener.
    /// </summary>
    public const int AnyAdsDisabledRemovedListener = 4;

    public const int AnyAllScenesPreloadedListener = 5;

    public const int AnyAllServicesInitializedListener = 6;

    public const int AnyAppInitializedListener = 7;

    public const int AnyAppPausedListener = 8;

    public const int AnyAppPausedRemovedListener = 9;

    public const int AnyAsyncLoadingListener = 10;

    public const int AnyAsyncLoadingRemovedListener = 11;

    public const int AnyContinueWithGdprConsentListener = 12;

    public const int AnyGameInitializedListener = 13;

    public const int AnyLocalizationListener = 14;

    public const int AnyModalStackListener = 15;

    public const int AnyProgressListener = 16;

    public const int AnyRewardedVideoAvailableListener = 17;

    public const int AnyRewardedVideoAvailableRemovedListener = 18;

    public const int AnySafeAreaListener = 19;

    public const int AnyVibrationEnabledListener = 20;

    public const int AnyVibrationEnabledRemovedListener = 21;

    /// <summary>
    /// AppDestroyedListener follows all Any-prefixed entries because 'Any' sorts before 'App'.
    /// </summary>
    public const int AppDestroyedListener = 22;

    public const int AppInitialized = 23;

    public const int AppPaused = 24;

    public const int AppRated = 25;

    public const int AppSystemsAfterEventsBarrier = 26;

    public const int AppSystemsViewBarrier = 27;

    public const int AsyncLoading = 28;

    /// <summary>
    /// AsyncLoadingFadeIn comes after AsyncLoading because AsyncLoadingComponent sorts before
    /// AsyncLoadingFadeInComponent, 'C' before 'F'.
    /// </summary>
    public const int AsyncLoadingFadeIn = 29;

    public const int AsyncOperation = 30;

    public const int Cancelable = 31;

    public const int ContinueWithGdprConsent = 32;

    /// <summary>
    /// For example, index 33 gives componentNames[33] "Destroyed" and componentTypes[33]
    /// typeof(DestroyedComponent).
    /// </summary>
    public const int Destroyed = 33;

    public const int FirebaseMessagingMessage = 34;

    public const int FirebaseMessagingToken = 35;

    public const int GameInitialized = 36;

    public const int Gdpr = 37;

    public const int InterstitialsSeen = 38;

    public const int Language = 39;

    public const int LastInterstitial = 40;

    public const int Localization = 41;

    public const int MainCamera = 42;

    public const int MainThreadDispatcher = 43;

    public const int ModalStack = 44;

    public const int PendingInitialization = 45;

    public const int Preloading = 46;

    public const int Progress = 47;

    public const int Purchasing = 48;

    public const int RewardedVideoAvailable = 49;

    public const int SafeArea = 50;

    public const int SafeAreaFactor = 51;

    /// <summary>
    /// SceneBuildIndex precedes Scene because the ordering uses full type names, and
    /// SceneBuildIndexComponent sorts before SceneComponent since 'B' comes before 'C'.
    /// </summary>
    public const int SceneBuildIndex = 52;

    public const int Scene = 53;

    public const int SessionStart = 54;

    public const int ShowingAd = 55;

    public const int SkippedInterstitial = 56;

    /// <summary>
    /// The three Taptic feedback entries, 57 to 59, sort by the word after Taptic: Impact,
    /// Notification, Selection.
    /// </summary>
    public const int TapticImpactFeedback = 57;

    public const int TapticNotificationFeedback = 58;

    public const int TapticSelectionFeedback = 59;

    public const int Theme = 60;

    public const int UndoActions = 61;

    public const int UserAffectedByGdpr = 62;

    /// <summary>
    /// VibrationEnabled is the last entry at index 63, so valid indices run from 0 to 63.
    /// </summary>
    public const int VibrationEnabled = 63;

    /// <summary>
    /// Equals the entry count of both arrays, 64; it must grow with every added component, or the
    /// last index would fall outside this count.
    /// </summary>
    public const int TotalComponents = 64;

    /// <summary>
    /// Names are listed in index order, so the string at position i belongs to the component whose
    /// constant equals i; for example, position 0 is "AdsDisabled".
    /// </summary>
    public static readonly string[] componentNames = {
        "AdsDisabled",
        "AllScenesPreloaded",
        "AllServicesInitialized",
        "AnyAdsDisabledListener",
        "AnyAdsDisabledRemovedListener",
        "AnyAllScenesPreloadedListener",
        "AnyAllServicesInitializedListener",
        "AnyAppInitializedListener",
        "AnyAppPausedListener",
        "AnyAppPausedRemovedListener",
        "AnyAsyncLoadingListener",
        "AnyAsyncLoadingRemovedListener",
        "AnyContinueWithGdprConsentListener",
        "AnyGameInitializedListener",
        "AnyLocalizationListener",
        "AnyModalStackListener",
        "AnyProgressListener",
        "AnyRewardedVideoAvailableListener",
        "AnyRewardedVideoAvailableRemovedListener",
        "AnySafeAreaListener",
        "AnyVibrationEnabledListener",
        "AnyVibrationEnabledRemovedListener",
        "AppDestroyedListener",
        "AppInitialized",
        "AppPaused",
        "AppRated",
        "AppSystemsAfterEventsBarrier",
        "AppSystemsViewBarrier",
        "AsyncLoading",
        "AsyncLoadingFadeIn",
        "AsyncOperation",
        "Cancelable",
        "ContinueWithGdprConsent",
        "Destroyed",
        "FirebaseMessagingMessage",
        "FirebaseMessagingToken",
        "GameInitialized",
        "Gdpr",
        "InterstitialsSeen",
        "Language",
        "LastInterstitial",
        "Localization",
        "MainCamera",
        "MainThreadDispatcher",
        "ModalStack",
        "PendingInitialization",
        "Preloading",
        "Progress",
        "Purchasing",
        "RewardedVideoAvailable",
        "SafeArea",
        "SafeAreaFactor",
        "SceneBuildIndex",
        "Scene",
        "SessionStart",
        "ShowingAd",
        "SkippedInterstitial",
        "TapticImpactFeedback",
        "TapticNotificationFeedback",
        "TapticSelectionFeedback",
        "Theme",
        "UndoActions",
        "UserAffectedByGdpr",
        "VibrationEnabled"
    };

    /// <summary>
    /// Types are listed in the same order as componentNames, so componentTypes[i] and
    /// componentNames[i] describe one component; reordering only one array would pair a name with
    /// the wrong type.
    /// </summary>
    public static readonly Type[] componentTypes = {
        typeof(AdsDisabledComponent),
        typeof(AllScenesPreloadedComponent),
        typeof(AllServicesInitializedComponent),
        typeof(AnyAdsDisabledListenerComponent),
        typeof(AnyAdsDisabledRemovedListenerComponent),
        typeof(AnyAllScenesPreloadedListenerComponent),
        typeof(AnyAllServicesInitializedListenerComponent),
        typeof(AnyAppInitializedListenerComponent),
        typeof(AnyAppPausedListenerComponent),
        typeof(AnyAppPausedRemovedListenerComponent),
        typeof(AnyAsyncLoadingListenerComponent),
        typeof(AnyAsyncLoadingRemovedListenerComponent),
        typeof(AnyContinueWithGdprConsentListenerComponent),
        typeof(AnyGameInitializedListenerComponent),
        typeof(AnyLocalizationListenerComponent),
        typeof(AnyModalStackListenerComponent),
        typeof(AnyProgressListenerComponent),
        typeof(AnyRewardedVideoAvailableListenerComponent),
        typeof(AnyRewardedVideoAvailableRemovedListenerComponent),
        typeof(AnySafeAreaListenerComponent),
        typeof(AnyVibrationEnabledListenerComponent),
        typeof(AnyVibrationEnabledRemovedListenerComponent),
        typeof(AppDestroyedListenerComponent),
        typeof(AppInitializedComponent),
        typeof(AppPausedComponent),
        typeof(AppRatedComponent),
        typeof(AppSystemsAfterEventsBarrierComponent),
        typeof(AppSystemsViewBarrierComponent),
        typeof(AsyncLoadingComponent),
        typeof(AsyncLoadingFadeInComponent),
        typeof(AsyncOperationComponent),
        typeof(CancelableComponent),
        typeof(ContinueWithGdprConsentComponent),
        typeof(DestroyedComponent),
        typeof(FirebaseMessagingMessageComponent),
        typeof(FirebaseMessagingTokenComponent),
        typeof(GameInitializedComponent),
        typeof(GdprComponent),
        typeof(InterstitialsSeenComponent),
        typeof(LanguageComponent),
        typeof(LastInterstitialComponent),
        typeof(LocalizationComponent),
        typeof(MainCameraComponent),
        typeof(MainThreadDispatcherComponent),
        typeof(ModalStackComponent),
        typeof(PendingInitializationComponent),
        typeof(PreloadingComponent),
        typeof(ProgressComponent),
        typeof(PurchasingComponent),
        typeof(RewardedVideoAvailableComponent),
        typeof(SafeAreaComponent),
        typeof(SafeAreaFactorComponent),
        typeof(SceneBuildIndexComponent),
        typeof(SceneComponent),
        typeof(SessionStartComponent),
        typeof(ShowingAdComponent),
        typeof(SkippedInterstitialComponent),
        typeof(TapticImpactFeedbackComponent),
        typeof(TapticNotificationFeedbackComponent),
        typeof(TapticSelectionFeedbackComponent),
        typeof(ThemeComponent),
        typeof(UndoActionsComponent),
        typeof(UserAffectedByGdprComponent),
        typeof(VibrationEnabledComponent)
    };
}
