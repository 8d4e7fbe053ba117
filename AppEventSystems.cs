/// <summary>
/// Groups twenty event systems for the app context into one Feature, each built from the same
/// contexts instance. Systems run in the order they are added here. Each Removed variant is added
/// right after its matching system, and AppDestroyedEventSystem is added last. Moving an Add
/// changes the order in which the event callbacks fire.
/// </summary>
public sealed class AppEventSystems : Feature {

    public AppEventSystems(Contexts contexts) {
        Add(new AnyAdsDisabledEventSystem(contexts));
        Add(new AnyAdsDisabledRemovedEventSystem(contexts));
        Add(new AnyAppPausedEventSystem(contexts));
        Add(new AnyAppPausedRemovedEventSystem(contexts));
        Add(new AnyAsyncLoadingEventSystem(contexts));
        Add(new AnyAsyncLoadingRemovedEventSystem(contexts));
        Add(new AnyContinueWithGdprConsentEventSystem(contexts));
        Add(new AnyGameInitializedEventSystem(contexts));
        Add(new AnyLocalizationEventSystem(contexts));
        Add(new AnyModalStackEventSystem(contexts));
        Add(new AnyProgressEventSystem(contexts));
        Add(new AnyRewardedVideoAvailableEventSystem(contexts));
        Add(new AnyRewardedVideoAvailableRemovedEventSystem(contexts));
        Add(new AnySafeAreaEventSystem(contexts));
        Add(new AnyVibrationEnabledEventSystem(contexts));
        Add(new AnyVibrationEnabledRemovedEventSystem(contexts));
        Add(new AnyAllScenesPreloadedEventSystem(contexts));
        Add(new AnyAllServicesInitializedEventSystem(contexts));
        Add(new AnyAppInitializedEventSystem(contexts));
        Add(new AppDestroyedEventSystem(contexts));
    }
}
