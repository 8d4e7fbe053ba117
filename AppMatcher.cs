/*
 * Supplies one cached AllOf matcher per app component index, plus a pass-through AllOf that
 * combines matchers. Each static property checks its own backing field. On the first read it calls
 * Matcher<AppEntity>.AllOf with a single index from AppComponentsLookup, attaches the lookup's
 * componentNames, stores the result and returns it. Every later read returns that same instance.
 * The fields are static, so one cache serves all callers in the process, and the helper at the end
 * takes these single-index matchers as its input.
 */
using Entitas;

public sealed class AppMatcher {

    /// <summary>
    /// Backing fields, one per property below: sixty-one fields for sixty-one properties. Each
    /// starts null and is written only by its own getter, on that getter's first read. Nothing here
    /// resets a field, so once filled it holds the same matcher for the rest of the process.
    /// </summary>
    static IMatcher<AppEntity> _matcherAdsDisabled;
    static IMatcher<AppEntity> _matcherAllScenesPreloaded;
    static IMatcher<AppEntity> _matcherAllServicesInitialized;
    static IMatcher<AppEntity> _matcherAnyAdsDisabledListener;
    static IMatcher<AppEntity> _matcherAnyAdsDisabledRemovedListener;
    static IMatcher<AppEntity> _matcherAnyAllScenesPreloadedListener;
    static IMatcher<AppEntity> _matcherAnyAllServicesInitializedListener;
    static IMatcher<AppEntity> _matcherAnyAppInitializedListener;
    static IMatcher<AppEntity> _matcherAnyAppPausedListener;
    static IMatcher<AppEntity> _matcherAnyAppPausedRemovedListener;
    static IMatcher<AppEntity> _matcherAnyAsyncLoadingListener;
    static IMatcher<AppEntity> _matcherAnyAsyncLoadingRemovedListener;
    static IMatcher<AppEntity> _matcherAnyContinueWithGdprConsentListener;
    static IMatcher<AppEntity> _matcherAnyGameInitializedListener;
    static IMatcher<AppEntity> _matcherAnyLocalizationListener;
    static IMatcher<AppEntity> _matcherAnyModalStackListener;
    static IMatcher<AppEntity> _matcherAnyProgressListener;
    static IMatcher<AppEntity> _matcherAnyRewardedVideoAvailableListener;
    static IMatcher<AppEntity> _matcherAnyRewardedVideoAvailableRemovedListener;
    static IMatcher<AppEntity> _matcherAnySafeAreaListener;
    static IMatcher<AppEntity> _matcherAnyVibrationEnabledListener;
    static IMatcher<AppEntity> _matcherAnyVibrationEnabledRemovedListener;
    static IMatcher<AppEntity> _matcherAppInitialized;
    static IMatcher<AppEntity> _matcherAppPaused;
    static IMatcher<AppEntity> _matcherAppRated;
    static IMatcher<AppEntity> _matcherAppSystemsAfterEventsBarrier;
    static IMatcher<AppEntity> _matcherAppSystemsViewBarrier;
    static IMatcher<AppEntity> _matcherAsyncLoading;
    static IMatcher<AppEntity> _matcherAsyncOperation;
    static IMatcher<AppEntity> _matcherContinueWithGdprConsent;
    static IMatcher<AppEntity> _matcherDestroyed;
    static IMatcher<AppEntity> _matcherFirebaseMessagingMessage;
    static IMatcher<AppEntity> _matcherFirebaseMessagingToken;
    static IMatcher<AppEntity> _matcherGameInitialized;
    static IMatcher<AppEntity> _matcherGdpr;
    static IMatcher<AppEntity> _matcherInterstitialsSeen;
    static IMatcher<AppEntity> _matcherLanguage;
    static IMatcher<AppEntity> _matcherLastInterstitial;
    static IMatcher<AppEntity> _matcherLocalization;
    static IMatcher<AppEntity> _matcherMainCamera;
    static IMatcher<AppEntity> _matcherMainThreadDispatcher;
    static IMatcher<AppEntity> _matcherModalStack;
    static IMatcher<AppEntity> _matcherPendingInitialization;
    static IMatcher<AppEntity> _matcherPreloading;
    static IMatcher<AppEntity> _matcherProgress;
    static IMatcher<AppEntity> _matcherPurchasing;
    static IMatcher<AppEntity> _matcherRewardedVideoAvailable;
    static IMatcher<AppEntity> _matcherSafeArea;
    static IMatcher<AppEntity> _matcherSafeAreaFactor;
    static IMatcher<AppEntity> _matcherSceneBuildIndex;
    static IMatcher<AppEntity> _matcherScene;
    static IMatcher<AppEntity> _matcherSessionStart;
    static IMatcher<AppEntity> _matcherShowingAd;
    static IMatcher<AppEntity> _matcherSkippedInterstitial;
    static IMatcher<AppEntity> _matcherTapticImpactFeedback;
    static IMatcher<AppEntity> _matcherTapticNotificationFeedback;
    static IMatcher<AppEntity> _matcherTapticSelectionFeedback;
    static IMatcher<AppEntity> _matcherTheme;
    static IMatcher<AppEntity> _matcherUndoActions;
    static IMatcher<AppEntity> _matcherUserAffectedByGdpr;
    static IMatcher<AppEntity> _matcherVibrationEnabled;

    /// <summary>
    /// Matches app entities that hold the AdsDisabled component. The steps in this getter are the
    /// pattern every other property in this class repeats, each with its own field and its own
    /// lookup index.
    /// </summary>
    public static IMatcher<AppEntity> AdsDisabled {
        get {
            // Null means the matcher has not been built yet. For example, the first read of
            // AdsDisabled finds null, builds and stores a matcher. A second read skips this block
            // and returns the stored reference, so both callers get one shared object.
            if (_matcherAdsDisabled == null) {
                // AllOf with a single index yields a matcher that an entity satisfies exactly when
                // it has that one component, whatever else it carries. The explicit cast to the
                // concrete Matcher type exposes componentNames, which is not on the interface
                // AllOf returns. If AllOf returned another implementation, the cast would throw
                // InvalidCastException.
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AdsDisabled);
                // Attaching the lookup's name table lets the matcher print its index as a
                // component name rather than a bare number. The same array reference is assigned
                // to every matcher built in this class.
                matcher.componentNames = AppComponentsLookup.componentNames;
                // The matcher is stored only after its name table is set, so the cached object
                // already carries names when any caller receives it.
                _matcherAdsDisabled = matcher;
            }

            // Returns the reference on the building read and on every later read alike.
            return _matcherAdsDisabled;
        }
    }

    /// <summary>
    /// Matches entities that hold AllScenesPreloaded. It follows the same build-once sequence as
    /// AdsDisabled, with its own field, so reading one property never fills another property's
    /// cache.
    /// </summary>
    public static IMatcher<AppEntity> AllScenesPreloaded {
        get {
            if (_matcherAllScenesPreloaded == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AllScenesPreloaded);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAllScenesPreloaded = matcher;
            }

            return _matcherAllScenesPreloaded;
        }
    }

    /// <summary>
    /// Matches entities that hold AllServicesInitialized. Because the matcher has a single index,
    /// an entity matches as soon as that component is present, and adding unrelated components does
    /// not change the result.
    /// </summary>
    public static IMatcher<AppEntity> AllServicesInitialized {
        get {
            if (_matcherAllServicesInitialized == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AllServicesInitialized);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAllServicesInitialized = matcher;
            }

            return _matcherAllServicesInitialized;
        }
    }

    /// <summary>
    /// Selects entities by the AnyAdsDisabledListener index. This is a different index and a
    /// different field from the AdsDisabled matcher, so the two caches fill independently. Reading
    /// one leaves the other null until it is read.
    /// </summary>
    public static IMatcher<AppEntity> AnyAdsDisabledListener {
        get {
            if (_matcherAnyAdsDisabledListener == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AnyAdsDisabledListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAnyAdsDisabledListener = matcher;
            }

            return _matcherAnyAdsDisabledListener;
        }
    }

    /// <summary>
    /// The Removed listener has its own component index, separate from AnyAdsDisabledListener. An
    /// entity can therefore match either matcher, both or neither, depending on which of the two
    /// components it holds.
    /// </summary>
    public static IMatcher<AppEntity> AnyAdsDisabledRemovedListener {
        get {
            if (_matcherAnyAdsDisabledRemovedListener == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AnyAdsDisabledRemovedListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAnyAdsDisabledRemovedListener = matcher;
            }

            return _matcherAnyAdsDisabledRemovedListener;
        }
    }

    /// <summary>
    /// AnyAllScenesPreloadedListener matcher. The lazy build happens inside the getter, so the
    /// first reader pays for the AllOf call and the name assignment, and later readers pay only for
    /// the null check.
    /// </summary>
    public static IMatcher<AppEntity> AnyAllScenesPreloadedListener {
        get {
            if (_matcherAnyAllScenesPreloadedListener == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AnyAllScenesPreloadedListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAnyAllScenesPreloadedListener = matcher;
            }

            return _matcherAnyAllScenesPreloadedListener;
        }
    }

    /// <summary>
    /// AnyAllServicesInitializedListener matcher. It uses the same null-check, build, name and
    /// store sequence, and the result is tied only to the index read from AppComponentsLookup.
    /// </summary>
    public static IMatcher<AppEntity> AnyAllServicesInitializedListener {
        get {
            if (_matcherAnyAllServicesInitializedListener == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AnyAllServicesInitializedListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAnyAllServicesInitializedListener = matcher;
            }

            return _matcherAnyAllServicesInitializedListener;
        }
    }

    /// <summary>
    /// AnyAppInitializedListener matcher. AppComponentsLookup.AnyAppInitializedListener and
    /// componentNames are read only on the first access, and the matcher keeps whatever they held
    /// at that moment.
    /// </summary>
    public static IMatcher<AppEntity> AnyAppInitializedListener {
        get {
            if (_matcherAnyAppInitializedListener == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AnyAppInitializedListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAnyAppInitializedListener = matcher;
            }

            return _matcherAnyAppInitializedListener;
        }
    }

    /// <summary>
    /// Keyed by the AnyAppPausedListener index, not by the AppPaused index. The AppPaused matcher
    /// further down is a separate object built from a separate call.
    /// </summary>
    public static IMatcher<AppEntity> AnyAppPausedListener {
        get {
            if (_matcherAnyAppPausedListener == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AnyAppPausedListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAnyAppPausedListener = matcher;
            }

            return _matcherAnyAppPausedListener;
        }
    }

    /// <summary>
    /// AnyAppPausedRemovedListener matcher. It has its own index and cache, apart from the
    /// non-Removed AppPaused listener above.
    /// </summary>
    public static IMatcher<AppEntity> AnyAppPausedRemovedListener {
        get {
            if (_matcherAnyAppPausedRemovedListener == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AnyAppPausedRemovedListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAnyAppPausedRemovedListener = matcher;
            }

            return _matcherAnyAppPausedRemovedListener;
        }
    }

    /// <summary>
    /// AnyAsyncLoadingListener matcher. The local variable lets componentNames be filled in before
    /// the static field can be seen holding the new matcher.
    /// </summary>
    public static IMatcher<AppEntity> AnyAsyncLoadingListener {
        get {
            if (_matcherAnyAsyncLoadingListener == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AnyAsyncLoadingListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAnyAsyncLoadingListener = matcher;
            }

            return _matcherAnyAsyncLoadingListener;
        }
    }

    /// <summary>
    /// AnyAsyncLoadingRemovedListener matcher. It is built once and then returned unchanged on
    /// every read.
    /// </summary>
    public static IMatcher<AppEntity> AnyAsyncLoadingRemovedListener {
        get {
            if (_matcherAnyAsyncLoadingRemovedListener == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AnyAsyncLoadingRemovedListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAnyAsyncLoadingRemovedListener = matcher;
            }

            return _matcherAnyAsyncLoadingRemovedListener;
        }
    }

    /// <summary>
    /// AnyContinueWithGdprConsentListener matcher. Since AllOf needs only this one index, an entity
    /// stops matching only when this component is removed, not when others are added or removed.
    /// </summary>
    public static IMatcher<AppEntity> AnyContinueWithGdprConsentListener {
        get {
            if (_matcherAnyContinueWithGdprConsentListener == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AnyContinueWithGdprConsentListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAnyContinueWithGdprConsentListener = matcher;
            }

            return _matcherAnyContinueWithGdprConsentListener;
        }
    }

    /// <summary>
    /// AnyGameInitializedListener matcher. Reading this property is the only path that fills
    /// _matcherAnyGameInitializedListener.
    /// </summary>
    public static IMatcher<AppEntity> AnyGameInitializedListener {
        get {
            if (_matcherAnyGameInitializedListener == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AnyGameInitializedListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAnyGameInitializedListener = matcher;
            }

            return _matcherAnyGameInitializedListener;
        }
    }

    /// <summary>
    /// AnyLocalizationListener matcher. The index alone decides which entities match, and nothing
    /// compares the property name with that index.
    /// </summary>
    public static IMatcher<AppEntity> AnyLocalizationListener {
        get {
            if (_matcherAnyLocalizationListener == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AnyLocalizationListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAnyLocalizationListener = matcher;
            }

            return _matcherAnyLocalizationListener;
        }
    }

    /// <summary>
    /// AnyModalStackListener matcher. If this line were pointed at another lookup entry, it would
    /// select entities of that other component while keeping this name.
    /// </summary>
    public static IMatcher<AppEntity> AnyModalStackListener {
        get {
            if (_matcherAnyModalStackListener == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AnyModalStackListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAnyModalStackListener = matcher;
            }

            return _matcherAnyModalStackListener;
        }
    }

    /// <summary>
    /// AnyProgressListener matcher, cached in _matcherAnyProgressListener, which only this getter
    /// writes.
    /// </summary>
    public static IMatcher<AppEntity> AnyProgressListener {
        get {
            if (_matcherAnyProgressListener == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AnyProgressListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAnyProgressListener = matcher;
            }

            return _matcherAnyProgressListener;
        }
    }

    /// <summary>
    /// AnyRewardedVideoAvailableListener matcher. It is separate from the RewardedVideoAvailable
    /// matcher further down, which selects the component itself rather than its listener.
    /// </summary>
    public static IMatcher<AppEntity> AnyRewardedVideoAvailableListener {
        get {
            if (_matcherAnyRewardedVideoAvailableListener == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AnyRewardedVideoAvailableListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAnyRewardedVideoAvailableListener = matcher;
            }

            return _matcherAnyRewardedVideoAvailableListener;
        }
    }

    /// <summary>
    /// AnyRewardedVideoAvailableRemovedListener matcher. It has its own index and field,
    /// independent of the non-Removed listener just above.
    /// </summary>
    public static IMatcher<AppEntity> AnyRewardedVideoAvailableRemovedListener {
        get {
            if (_matcherAnyRewardedVideoAvailableRemovedListener == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AnyRewardedVideoAvailableRemovedListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAnyRewardedVideoAvailableRemovedListener = matcher;
            }

            return _matcherAnyRewardedVideoAvailableRemovedListener;
        }
    }

    /// <summary>
    /// AnySafeAreaListener matcher. SafeArea and SafeAreaFactor below each have their own separate
    /// single-index matchers.
    /// </summary>
    public static IMatcher<AppEntity> AnySafeAreaListener {
        get {
            if (_matcherAnySafeAreaListener == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AnySafeAreaListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAnySafeAreaListener = matcher;
            }

            return _matcherAnySafeAreaListener;
        }
    }

    /// <summary>
    /// AnyVibrationEnabledListener matcher. It is built on first read and shared afterwards.
    /// </summary>
    public static IMatcher<AppEntity> AnyVibrationEnabledListener {
        get {
            if (_matcherAnyVibrationEnabledListener == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AnyVibrationEnabledListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAnyVibrationEnabledListener = matcher;
            }

            return _matcherAnyVibrationEnabledListener;
        }
    }

    /// <summary>
    /// AnyVibrationEnabledRemovedListener, the last listener matcher in the class. The properties
    /// after it select components that are not listeners.
    /// </summary>
    public static IMatcher<AppEntity> AnyVibrationEnabledRemovedListener {
        get {
            if (_matcherAnyVibrationEnabledRemovedListener == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AnyVibrationEnabledRemovedListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAnyVibrationEnabledRemovedListener = matcher;
            }

            return _matcherAnyVibrationEnabledRemovedListener;
        }
    }

    /// <summary>
    /// Matches entities holding AppInitialized. It is a separate instance from
    /// AnyAppInitializedListener, although both come from the same AllOf pattern.
    /// </summary>
    public static IMatcher<AppEntity> AppInitialized {
        get {
            if (_matcherAppInitialized == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AppInitialized);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAppInitialized = matcher;
            }

            return _matcherAppInitialized;
        }
    }

    /// <summary>
    /// AppPaused matcher. Because each property keeps its own cache, AppPaused and
    /// AnyAppPausedListener hold separate instances with different indices.
    /// </summary>
    public static IMatcher<AppEntity> AppPaused {
        get {
            if (_matcherAppPaused == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AppPaused);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAppPaused = matcher;
            }

            return _matcherAppPaused;
        }
    }

    /// <summary>
    /// AppRated matcher over one index. The field stays null until something reads this property.
    /// </summary>
    public static IMatcher<AppEntity> AppRated {
        get {
            if (_matcherAppRated == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AppRated);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAppRated = matcher;
            }

            return _matcherAppRated;
        }
    }

    /// <summary>
    /// AppSystemsAfterEventsBarrier matcher. An entity matches whenever it holds this single
    /// component.
    /// </summary>
    public static IMatcher<AppEntity> AppSystemsAfterEventsBarrier {
        get {
            if (_matcherAppSystemsAfterEventsBarrier == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AppSystemsAfterEventsBarrier);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAppSystemsAfterEventsBarrier = matcher;
            }

            return _matcherAppSystemsAfterEventsBarrier;
        }
    }

    /// <summary>
    /// AppSystemsViewBarrier matcher, with the same lazy build and shared name table as the rest.
    /// </summary>
    public static IMatcher<AppEntity> AppSystemsViewBarrier {
        get {
            if (_matcherAppSystemsViewBarrier == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AppSystemsViewBarrier);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAppSystemsViewBarrier = matcher;
            }

            return _matcherAppSystemsViewBarrier;
        }
    }

    /// <summary>
    /// AsyncLoading matcher. AsyncOperation, next, is a different component index with its own
    /// cache.
    /// </summary>
    public static IMatcher<AppEntity> AsyncLoading {
        get {
            if (_matcherAsyncLoading == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AsyncLoading);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAsyncLoading = matcher;
            }

            return _matcherAsyncLoading;
        }
    }

    /// <summary>
    /// AsyncOperation matcher. It is built from AppComponentsLookup.AsyncOperation on first read.
    /// </summary>
    public static IMatcher<AppEntity> AsyncOperation {
        get {
            if (_matcherAsyncOperation == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AsyncOperation);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAsyncOperation = matcher;
            }

            return _matcherAsyncOperation;
        }
    }

    /// <summary>
    /// ContinueWithGdprConsent matcher. Gdpr and UserAffectedByGdpr below are separate single-index
    /// matchers, and requiring several of them at once takes the AllOf helper at the end.
    /// </summary>
    public static IMatcher<AppEntity> ContinueWithGdprConsent {
        get {
            if (_matcherContinueWithGdprConsent == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.ContinueWithGdprConsent);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherContinueWithGdprConsent = matcher;
            }

            return _matcherContinueWithGdprConsent;
        }
    }

    /// <summary>
    /// Destroyed matcher. It matches any app entity that holds the Destroyed component, whatever
    /// else that entity holds.
    /// </summary>
    public static IMatcher<AppEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.Destroyed);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    /// <summary>
    /// FirebaseMessagingMessage matcher, built lazily like the others.
    /// </summary>
    public static IMatcher<AppEntity> FirebaseMessagingMessage {
        get {
            if (_matcherFirebaseMessagingMessage == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.FirebaseMessagingMessage);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherFirebaseMessagingMessage = matcher;
            }

            return _matcherFirebaseMessagingMessage;
        }
    }

    /// <summary>
    /// FirebaseMessagingToken matcher. It is separate from the message matcher above and has its
    /// own index.
    /// </summary>
    public static IMatcher<AppEntity> FirebaseMessagingToken {
        get {
            if (_matcherFirebaseMessagingToken == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.FirebaseMessagingToken);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherFirebaseMessagingToken = matcher;
            }

            return _matcherFirebaseMessagingToken;
        }
    }

    /// <summary>
    /// GameInitialized matcher. It is distinct from AnyGameInitializedListener, which keys on the
    /// listener index.
    /// </summary>
    public static IMatcher<AppEntity> GameInitialized {
        get {
            if (_matcherGameInitialized == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.GameInitialized);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherGameInitialized = matcher;
            }

            return _matcherGameInitialized;
        }
    }

    /// <summary>
    /// Gdpr matcher over one index. For example, AllOf(Gdpr, UserAffectedByGdpr) through the helper
    /// below would require both components instead.
    /// </summary>
    public static IMatcher<AppEntity> Gdpr {
        get {
            if (_matcherGdpr == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.Gdpr);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherGdpr = matcher;
            }

            return _matcherGdpr;
        }
    }

    /// <summary>
    /// InterstitialsSeen matcher. It is cached after the first read.
    /// </summary>
    public static IMatcher<AppEntity> InterstitialsSeen {
        get {
            if (_matcherInterstitialsSeen == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.InterstitialsSeen);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherInterstitialsSeen = matcher;
            }

            return _matcherInterstitialsSeen;
        }
    }

    /// <summary>
    /// Language matcher. Localization further down uses a different index and field.
    /// </summary>
    public static IMatcher<AppEntity> Language {
        get {
            if (_matcherLanguage == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.Language);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherLanguage = matcher;
            }

            return _matcherLanguage;
        }
    }

    /// <summary>
    /// LastInterstitial matcher, selecting entities that hold that one component.
    /// </summary>
    public static IMatcher<AppEntity> LastInterstitial {
        get {
            if (_matcherLastInterstitial == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.LastInterstitial);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherLastInterstitial = matcher;
            }

            return _matcherLastInterstitial;
        }
    }

    /// <summary>
    /// Localization matcher. It is separate from AnyLocalizationListener above.
    /// </summary>
    public static IMatcher<AppEntity> Localization {
        get {
            if (_matcherLocalization == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.Localization);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherLocalization = matcher;
            }

            return _matcherLocalization;
        }
    }

    /// <summary>
    /// MainCamera matcher, built from AppComponentsLookup.MainCamera on first access.
    /// </summary>
    public static IMatcher<AppEntity> MainCamera {
        get {
            if (_matcherMainCamera == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.MainCamera);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherMainCamera = matcher;
            }

            return _matcherMainCamera;
        }
    }

    /// <summary>
    /// MainThreadDispatcher matcher. It uses the same build-once pattern.
    /// </summary>
    public static IMatcher<AppEntity> MainThreadDispatcher {
        get {
            if (_matcherMainThreadDispatcher == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.MainThreadDispatcher);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherMainThreadDispatcher = matcher;
            }

            return _matcherMainThreadDispatcher;
        }
    }

    /// <summary>
    /// ModalStack matcher. AnyModalStackListener above is a different index.
    /// </summary>
    public static IMatcher<AppEntity> ModalStack {
        get {
            if (_matcherModalStack == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.ModalStack);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherModalStack = matcher;
            }

            return _matcherModalStack;
        }
    }

    /// <summary>
    /// PendingInitialization matcher over one index.
    /// </summary>
    public static IMatcher<AppEntity> PendingInitialization {
        get {
            if (_matcherPendingInitialization == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.PendingInitialization);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherPendingInitialization = matcher;
            }

            return _matcherPendingInitialization;
        }
    }

    /// <summary>
    /// Preloading matcher. It is independent of AllScenesPreloaded, which has its own index and
    /// field.
    /// </summary>
    public static IMatcher<AppEntity> Preloading {
        get {
            if (_matcherPreloading == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.Preloading);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherPreloading = matcher;
            }

            return _matcherPreloading;
        }
    }

    /// <summary>
    /// Progress matcher. AnyProgressListener keeps a separate cache.
    /// </summary>
    public static IMatcher<AppEntity> Progress {
        get {
            if (_matcherProgress == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.Progress);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherProgress = matcher;
            }

            return _matcherProgress;
        }
    }

    /// <summary>
    /// Purchasing matcher. It is filled only when this property is first read.
    /// </summary>
    public static IMatcher<AppEntity> Purchasing {
        get {
            if (_matcherPurchasing == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.Purchasing);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherPurchasing = matcher;
            }

            return _matcherPurchasing;
        }
    }

    /// <summary>
    /// RewardedVideoAvailable matcher for entities holding the component itself.
    /// </summary>
    public static IMatcher<AppEntity> RewardedVideoAvailable {
        get {
            if (_matcherRewardedVideoAvailable == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.RewardedVideoAvailable);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherRewardedVideoAvailable = matcher;
            }

            return _matcherRewardedVideoAvailable;
        }
    }

    /// <summary>
    /// SafeArea matcher. It matches on SafeArea alone, regardless of SafeAreaFactor.
    /// </summary>
    public static IMatcher<AppEntity> SafeArea {
        get {
            if (_matcherSafeArea == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.SafeArea);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherSafeArea = matcher;
            }

            return _matcherSafeArea;
        }
    }

    /// <summary>
    /// SafeAreaFactor matcher. An entity holding both SafeArea and SafeAreaFactor matches this and
    /// SafeArea separately.
    /// </summary>
    public static IMatcher<AppEntity> SafeAreaFactor {
        get {
            if (_matcherSafeAreaFactor == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.SafeAreaFactor);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherSafeAreaFactor = matcher;
            }

            return _matcherSafeAreaFactor;
        }
    }

    /// <summary>
    /// SceneBuildIndex matcher. An entity needs only this component, not Scene as well, to match.
    /// </summary>
    public static IMatcher<AppEntity> SceneBuildIndex {
        get {
            if (_matcherSceneBuildIndex == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.SceneBuildIndex);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherSceneBuildIndex = matcher;
            }

            return _matcherSceneBuildIndex;
        }
    }

    /// <summary>
    /// Scene matcher. For example, combining it with SceneBuildIndex through the AllOf helper would
    /// match only entities holding both.
    /// </summary>
    public static IMatcher<AppEntity> Scene {
        get {
            if (_matcherScene == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.Scene);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherScene = matcher;
            }

            return _matcherScene;
        }
    }

    /// <summary>
    /// SessionStart matcher, cached in its own static field.
    /// </summary>
    public static IMatcher<AppEntity> SessionStart {
        get {
            if (_matcherSessionStart == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.SessionStart);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherSessionStart = matcher;
            }

            return _matcherSessionStart;
        }
    }

    /// <summary>
    /// ShowingAd matcher over a single component index.
    /// </summary>
    public static IMatcher<AppEntity> ShowingAd {
        get {
            if (_matcherShowingAd == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.ShowingAd);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherShowingAd = matcher;
            }

            return _matcherShowingAd;
        }
    }

    /// <summary>
    /// SkippedInterstitial matcher. It is separate from InterstitialsSeen and LastInterstitial.
    /// </summary>
    public static IMatcher<AppEntity> SkippedInterstitial {
        get {
            if (_matcherSkippedInterstitial == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.SkippedInterstitial);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherSkippedInterstitial = matcher;
            }

            return _matcherSkippedInterstitial;
        }
    }

    /// <summary>
    /// TapticImpactFeedback matcher. The three Taptic matchers each key on a different index.
    /// </summary>
    public static IMatcher<AppEntity> TapticImpactFeedback {
        get {
            if (_matcherTapticImpactFeedback == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.TapticImpactFeedback);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherTapticImpactFeedback = matcher;
            }

            return _matcherTapticImpactFeedback;
        }
    }

    /// <summary>
    /// TapticNotificationFeedback matcher, built lazily on first read.
    /// </summary>
    public static IMatcher<AppEntity> TapticNotificationFeedback {
        get {
            if (_matcherTapticNotificationFeedback == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.TapticNotificationFeedback);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherTapticNotificationFeedback = matcher;
            }

            return _matcherTapticNotificationFeedback;
        }
    }

    /// <summary>
    /// TapticSelectionFeedback matcher. It is independent of the other two Taptic matchers.
    /// </summary>
    public static IMatcher<AppEntity> TapticSelectionFeedback {
        get {
            if (_matcherTapticSelectionFeedback == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.TapticSelectionFeedback);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherTapticSelectionFeedback = matcher;
            }

            return _matcherTapticSelectionFeedback;
        }
    }

    /// <summary>
    /// Theme matcher over one index.
    /// </summary>
    public static IMatcher<AppEntity> Theme {
        get {
            if (_matcherTheme == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.Theme);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherTheme = matcher;
            }

            return _matcherTheme;
        }
    }

    /// <summary>
    /// UndoActions matcher. It is built once and then shared.
    /// </summary>
    public static IMatcher<AppEntity> UndoActions {
        get {
            if (_matcherUndoActions == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.UndoActions);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherUndoActions = matcher;
            }

            return _matcherUndoActions;
        }
    }

    /// <summary>
    /// UserAffectedByGdpr matcher. It is separate from the Gdpr matcher, with its own index.
    /// </summary>
    public static IMatcher<AppEntity> UserAffectedByGdpr {
        get {
            if (_matcherUserAffectedByGdpr == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.UserAffectedByGdpr);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherUserAffectedByGdpr = matcher;
            }

            return _matcherUserAffectedByGdpr;
        }
    }

    /// <summary>
    /// VibrationEnabled matcher. It is distinct from the two VibrationEnabled listener matchers.
    /// </summary>
    public static IMatcher<AppEntity> VibrationEnabled {
        get {
            if (_matcherVibrationEnabled == null) {
                // As in every getter here, the single index read at this point fixes the component
                // this matcher selects from then on.
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.VibrationEnabled);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherVibrationEnabled = matcher;
            }

            return _matcherVibrationEnabled;
        }
    }

    /// <summary>
    /// Combines matchers into one that an entity satisfies only if it has every component of every
    /// input. For example, AllOf(AppMatcher.Scene, AppMatcher.SceneBuildIndex) requires both.
    /// Nothing here stores the result, and the single-index properties above are the intended
    /// inputs.
    /// </summary>
    public static IAllOfMatcher<AppEntity> AllOf(params IMatcher<AppEntity>[] matchers) {
        return Matcher<AppEntity>.AllOf(matchers);
    }
}
