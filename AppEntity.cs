/*
 * Wraps the base Entity's index-based HasComponent, GetComponent, AddComponent, ReplaceComponent
 * and RemoveComponent calls in typed members of three shapes. Flag members are bool properties
 * that attach or detach a shared or pooled instance. Value members build a component through
 * CreateComponent, fill its fields, then add or replace it. Listener members keep lists of
 * callbacks that the Any...EventSystem classes read in Execute. Add methods need the slot to be
 * empty, Replace methods work whether or not it is filled, and getters need it filled, so the
 * has-properties are how callers check first.
 */
using System.Collections.Generic;
using Entitas;

/// <summary>
/// Entity type for the app context. Each accessor reads or writes a component slot by its index in
/// AppComponentsLookup.
/// </summary>
public sealed class AppEntity : Entity {

    /// <summary>
    /// One instance per flag type, created once for the whole program. When the pool for this index
    /// is empty, the setter attaches this same object, so many entities can hold it at the same
    /// time.
    /// </summary>
    static readonly AdsDisabledComponent adsDisabledComponent = new AdsDisabledComponent();

    /// <summary>
    /// Reading calls HasComponent, writing true adds a component at the AdsDisabled index, and
    /// writing false removes it. Every flag property in this class follows this pattern, so a
    /// change made here belongs in all of them. For example, on an entity without the flag, setting
    /// true twice adds once and the second write does nothing, then setting false removes the
    /// component.
    /// </summary>
    public bool areAdsDisabled {
        get { return HasComponent(AppComponentsLookup.AdsDisabled); }
        set {
            // This equality guard is what makes repeated writes do nothing. The base Entity throws
            // when asked to add a component the entity already holds or to remove one it lacks.
            // The guard also keeps add or remove events from firing for a value that did not
            // change.
            if (value != areAdsDisabled) {
                var index = AppComponentsLookup.AdsDisabled;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // A pooled instance, left by an earlier removal at this index, is reused first
                    // so no new object is made. The static instance is used only when the pool is
                    // empty.
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : adsDisabledComponent;

                    AddComponent(index, component);
                } else {
                    // Removal lets the base Entity push the detached instance into the pool for
                    // this index, and the next set may pop that instance again.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback instance for the AllScenesPreloaded flag. It is attached only when the pool
    /// for that index is empty.
    /// </summary>
    static readonly AllScenesPreloadedComponent allScenesPreloadedComponent = new AllScenesPreloadedComponent();

    /// <summary>
    /// Follows the flag pattern above, so writing true when the flag is already set fires no event
    /// and adds nothing.
    /// </summary>
    public bool areAllScenesPreloaded {
        get { return HasComponent(AppComponentsLookup.AllScenesPreloaded); }
        set {
            if (value != areAllScenesPreloaded) {
                var index = AppComponentsLookup.AllScenesPreloaded;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : allScenesPreloadedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback instance for the AllServicesInitialized flag, used under the same pool-first
    /// rule.
    /// </summary>
    static readonly AllServicesInitializedComponent allServicesInitializedComponent = new AllServicesInitializedComponent();

    /// <summary>
    /// Guarded flag: writing false on an entity that never had the flag does nothing, because the
    /// guard sees no change.
    /// </summary>
    public bool areAllServicesInitialized {
        get { return HasComponent(AppComponentsLookup.AllServicesInitialized); }
        set {
            if (value != areAllServicesInitialized) {
                var index = AppComponentsLookup.AllServicesInitialized;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : allServicesInitializedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// The getter casts the stored component to its concrete type. Call it only after
    /// hasAnyAdsDisabledListener is true, because GetComponent throws for an empty slot.
    /// </summary>
    public AnyAdsDisabledListenerComponent anyAdsDisabledListener { get { return (AnyAdsDisabledListenerComponent)GetComponent(AppComponentsLookup.AnyAdsDisabledListener); } }
    public bool hasAnyAdsDisabledListener { get { return HasComponent(AppComponentsLookup.AnyAdsDisabledListener); } }

    /// <summary>
    /// Gets a fresh or pooled component through CreateComponent, points it at the given list and
    /// swaps it in. ReplaceComponent adds the component when the slot is empty, so this works on
    /// entities with or without listeners. The list is stored by reference and is not copied.
    /// </summary>
    public void ReplaceAnyAdsDisabledListener(List<IAnyAdsDisabledListener> newValue) {
        var index = AppComponentsLookup.AnyAdsDisabledListener;
        AnyAdsDisabledListenerComponent component = (AnyAdsDisabledListenerComponent)CreateComponent(index, typeof(AnyAdsDisabledListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Appends to the existing list when there is one, otherwise starts a new list, then calls
    /// Replace so groups and collectors see the change. For example, a first call with L1 makes
    /// [L1] and adds the component, and a second call with L2 makes [L1, L2] in the same list.
    /// Duplicates are not filtered, so adding L1 twice gets it called twice per event.
    /// </summary>
    public void AddAnyAdsDisabledListener(IAnyAdsDisabledListener value) {
        var list = hasAnyAdsDisabledListener ? anyAdsDisabledListener.value : new List<IAnyAdsDisabledListener>();
        list.Add(value);
        ReplaceAnyAdsDisabledListener(list);
    }

    /// <summary>
    /// Listener list for the removal side of AdsDisabled. It is a separate component, so
    /// registering here does not put the entity in the added-side group.
    /// </summary>
    public AnyAdsDisabledRemovedListenerComponent anyAdsDisabledRemovedListener { get { return (AnyAdsDisabledRemovedListenerComponent)GetComponent(AppComponentsLookup.AnyAdsDisabledRemovedListener); } }
    public bool hasAnyAdsDisabledRemovedListener { get { return HasComponent(AppComponentsLookup.AnyAdsDisabledRemovedListener); } }

    public void ReplaceAnyAdsDisabledRemovedListener(List<IAnyAdsDisabledRemovedListener> newValue) {
        var index = AppComponentsLookup.AnyAdsDisabledRemovedListener;
        AnyAdsDisabledRemovedListenerComponent component = (AnyAdsDisabledRemovedListenerComponent)CreateComponent(index, typeof(AnyAdsDisabledRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// The Any event systems in this document walk listener lists front to back, so the order of
    /// append calls here is the order of notification.
    /// </summary>
    public void AddAnyAdsDisabledRemovedListener(IAnyAdsDisabledRemovedListener value) {
        var list = hasAnyAdsDisabledRemovedListener ? anyAdsDisabledRemovedListener.value : new List<IAnyAdsDisabledRemovedListener>();
        list.Add(value);
        ReplaceAnyAdsDisabledRemovedListener(list);
    }

    /// <summary>
    /// Reading this from an entity that lacks the component throws, because GetComponent checks the
    /// slot first.
    /// </summary>
    public AnyAllScenesPreloadedListenerComponent anyAllScenesPreloadedListener { get { return (AnyAllScenesPreloadedListenerComponent)GetComponent(AppComponentsLookup.AnyAllScenesPreloadedListener); } }

    /// <summary>
    /// Returns the attached component itself. Editing its value list in place changes what event
    /// handlers will see, but fires no replace.
    /// </summary>
    public AnyAllServicesInitializedListenerComponent anyAllServicesInitializedListener { get { return (AnyAllServicesInitializedListenerComponent)GetComponent(AppComponentsLookup.AnyAllServicesInitializedListener); } }

    /// <summary>
    /// Getter and has-property for the app-initialized listener list. Use them together, since the
    /// getter throws whenever the has-property is false.
    /// </summary>
    public AnyAppInitializedListenerComponent anyAppInitializedListener { get { return (AnyAppInitializedListenerComponent)GetComponent(AppComponentsLookup.AnyAppInitializedListener); } }
    public bool hasAnyAppInitializedListener { get { return HasComponent(AppComponentsLookup.AnyAppInitializedListener); } }

    public void ReplaceAnyAppInitializedListener(List<IAnyAppInitializedListener> newValue) {
        var index = AppComponentsLookup.AnyAppInitializedListener;
        AnyAppInitializedListenerComponent component = (AnyAppInitializedListenerComponent)CreateComponent(index, typeof(AnyAppInitializedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Callers need not check hasAnyAppInitializedListener first, because this method handles both
    /// the empty slot and the filled slot.
    /// </summary>
    public void AddAnyAppInitializedListener(IAnyAppInitializedListener value) {
        var list = hasAnyAppInitializedListener ? anyAppInitializedListener.value : new List<IAnyAppInitializedListener>();
        list.Add(value);
        ReplaceAnyAppInitializedListener(list);
    }

    /// <summary>
    /// Typed access to the app-paused listener list, following the same getter, has, Replace and
    /// Add shape as the pairs above.
    /// </summary>
    public AnyAppPausedListenerComponent anyAppPausedListener { get { return (AnyAppPausedListenerComponent)GetComponent(AppComponentsLookup.AnyAppPausedListener); } }
    public bool hasAnyAppPausedListener { get { return HasComponent(AppComponentsLookup.AnyAppPausedListener); } }

    public void ReplaceAnyAppPausedListener(List<IAnyAppPausedListener> newValue) {
        var index = AppComponentsLookup.AnyAppPausedListener;
        AnyAppPausedListenerComponent component = (AnyAppPausedListenerComponent)CreateComponent(index, typeof(AnyAppPausedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// The list is changed before Replace runs, so code holding the previous component sees the new
    /// listener too, because both components point at one list.
    /// </summary>
    public void AddAnyAppPausedListener(IAnyAppPausedListener value) {
        var list = hasAnyAppPausedListener ? anyAppPausedListener.value : new List<IAnyAppPausedListener>();
        list.Add(value);
        ReplaceAnyAppPausedListener(list);
    }

    /// <summary>
    /// Listener list for the removal side of AppPaused. It is kept apart from the list above, so a
    /// listener that wants both events is registered twice.
    /// </summary>
    public AnyAppPausedRemovedListenerComponent anyAppPausedRemovedListener { get { return (AnyAppPausedRemovedListenerComponent)GetComponent(AppComponentsLookup.AnyAppPausedRemovedListener); } }
    public bool hasAnyAppPausedRemovedListener { get { return HasComponent(AppComponentsLookup.AnyAppPausedRemovedListener); } }

    public void ReplaceAnyAppPausedRemovedListener(List<IAnyAppPausedRemovedListener> newValue) {
        var index = AppComponentsLookup.AnyAppPausedRemovedListener;
        AnyAppPausedRemovedListenerComponent component = (AnyAppPausedRemovedListenerComponent)CreateComponent(index, typeof(AnyAppPausedRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Creates the list on first use, so a new entity needs no setup. For example, three calls
    /// leave a three-element list on this entity.
    /// </summary>
    public void AddAnyAppPausedRemovedListener(IAnyAppPausedRemovedListener value) {
        var list = hasAnyAppPausedRemovedListener ? anyAppPausedRemovedListener.value : new List<IAnyAppPausedRemovedListener>();
        list.Add(value);
        ReplaceAnyAppPausedRemovedListener(list);
    }

    /// <summary>
    /// Typed read of the async-loading listener list. It throws on entities without that component.
    /// </summary>
    public AnyAsyncLoadingListenerComponent anyAsyncLoadingListener { get { return (AnyAsyncLoadingListenerComponent)GetComponent(AppComponentsLookup.AnyAsyncLoadingListener); } }

    /// <summary>
    /// Removal-side counterpart of the async-loading listener list, with its own has-property and
    /// Add/Replace pair below.
    /// </summary>
    public AnyAsyncLoadingRemovedListenerComponent anyAsyncLoadingRemovedListener { get { return (AnyAsyncLoadingRemovedListenerComponent)GetComponent(AppComponentsLookup.AnyAsyncLoadingRemovedListener); } }
    public bool hasAnyAsyncLoadingRemovedListener { get { return HasComponent(AppComponentsLookup.AnyAsyncLoadingRemovedListener); } }

    public void ReplaceAnyAsyncLoadingRemovedListener(List<IAnyAsyncLoadingRemovedListener> newValue) {
        var index = AppComponentsLookup.AnyAsyncLoadingRemovedListener;
        AnyAsyncLoadingRemovedListenerComponent component = (AnyAsyncLoadingRemovedListenerComponent)CreateComponent(index, typeof(AnyAsyncLoadingRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void AddAnyAsyncLoadingRemovedListener(IAnyAsyncLoadingRemovedListener value) {
        var list = hasAnyAsyncLoadingRemovedListener ? anyAsyncLoadingRemovedListener.value : new List<IAnyAsyncLoadingRemovedListener>();
        list.Add(value);
        ReplaceAnyAsyncLoadingRemovedListener(list);
    }

    /// <summary>
    /// Listener list for ContinueWithGdprConsent. It is a different component from the
    /// ContinueWithGdprConsent value further down, so registering does not touch that value.
    /// </summary>
    public AnyContinueWithGdprConsentListenerComponent anyContinueWithGdprConsentListener { get { return (AnyContinueWithGdprConsentListenerComponent)GetComponent(AppComponentsLookup.AnyContinueWithGdprConsentListener); } }
    public bool hasAnyContinueWithGdprConsentListener { get { return HasComponent(AppComponentsLookup.AnyContinueWithGdprConsentListener); } }

    public void ReplaceAnyContinueWithGdprConsentListener(List<IAnyContinueWithGdprConsentListener> newValue) {
        var index = AppComponentsLookup.AnyContinueWithGdprConsentListener;
        AnyContinueWithGdprConsentListenerComponent component = (AnyContinueWithGdprConsentListenerComponent)CreateComponent(index, typeof(AnyContinueWithGdprConsentListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// AddAnyContinueWithGdprConsentListener creates the component on first use and otherwise
    /// extends the list already attached.
    /// </summary>
    public void AddAnyContinueWithGdprConsentListener(IAnyContinueWithGdprConsentListener value) {
        var list = hasAnyContinueWithGdprConsentListener ? anyContinueWithGdprConsentListener.value : new List<IAnyContinueWithGdprConsentListener>();
        list.Add(value);
        ReplaceAnyContinueWithGdprConsentListener(list);
    }

    /// <summary>
    /// Getter and has-check for the game-initialized listener list. The isGameInitialized flag
    /// further down is a separate component.
    /// </summary>
    public AnyGameInitializedListenerComponent anyGameInitializedListener { get { return (AnyGameInitializedListenerComponent)GetComponent(AppComponentsLookup.AnyGameInitializedListener); } }
    public bool hasAnyGameInitializedListener { get { return HasComponent(AppComponentsLookup.AnyGameInitializedListener); } }

    public void ReplaceAnyGameInitializedListener(List<IAnyGameInitializedListener> newValue) {
        var index = AppComponentsLookup.AnyGameInitializedListener;
        AnyGameInitializedListenerComponent component = (AnyGameInitializedListenerComponent)CreateComponent(index, typeof(AnyGameInitializedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Every call goes through Replace, even when the list already existed, so the
    /// AnyGameInitializedListener group is refreshed each time.
    /// </summary>
    public void AddAnyGameInitializedListener(IAnyGameInitializedListener value) {
        var list = hasAnyGameInitializedListener ? anyGameInitializedListener.value : new List<IAnyGameInitializedListener>();
        list.Add(value);
        ReplaceAnyGameInitializedListener(list);
    }

    /// <summary>
    /// AnyLocalizationEventSystem reads this component from every entity in its listener group and
    /// copies value into its own buffer. Appending to a list whose snapshot has already been taken
    /// therefore takes effect from the next changed entity on.
    /// </summary>
    public AnyLocalizationListenerComponent anyLocalizationListener { get { return (AnyLocalizationListenerComponent)GetComponent(AppComponentsLookup.AnyLocalizationListener); } }
    public bool hasAnyLocalizationListener { get { return HasComponent(AppComponentsLookup.AnyLocalizationListener); } }

    public void ReplaceAnyLocalizationListener(List<IAnyLocalizationListener> newValue) {
        var index = AppComponentsLookup.AnyLocalizationListener;
        AnyLocalizationListenerComponent component = (AnyLocalizationListenerComponent)CreateComponent(index, typeof(AnyLocalizationListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void AddAnyLocalizationListener(IAnyLocalizationListener value) {
        var list = hasAnyLocalizationListener ? anyLocalizationListener.value : new List<IAnyLocalizationListener>();
        list.Add(value);
        ReplaceAnyLocalizationListener(list);
    }

    /// <summary>
    /// ModalStack listeners are kept here, apart from the ModalStack data component. Registering a
    /// listener changes none of that stack's data.
    /// </summary>
    public AnyModalStackListenerComponent anyModalStackListener { get { return (AnyModalStackListenerComponent)GetComponent(AppComponentsLookup.AnyModalStackListener); } }
    public bool hasAnyModalStackListener { get { return HasComponent(AppComponentsLookup.AnyModalStackListener); } }

    public void ReplaceAnyModalStackListener(List<IAnyModalStackListener> newValue) {
        var index = AppComponentsLookup.AnyModalStackListener;
        AnyModalStackListenerComponent component = (AnyModalStackListenerComponent)CreateComponent(index, typeof(AnyModalStackListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void AddAnyModalStackListener(IAnyModalStackListener value) {
        var list = hasAnyModalStackListener ? anyModalStackListener.value : new List<IAnyModalStackListener>();
        list.Add(value);
        ReplaceAnyModalStackListener(list);
    }

    /// <summary>
    /// Read by AnyProgressEventSystem on each of its listener entities. Replacing this with an
    /// empty list keeps the entity in the group but produces no calls.
    /// </summary>
    public AnyProgressListenerComponent anyProgressListener { get { return (AnyProgressListenerComponent)GetComponent(AppComponentsLookup.AnyProgressListener); } }
    public bool hasAnyProgressListener { get { return HasComponent(AppComponentsLookup.AnyProgressListener); } }

    public void ReplaceAnyProgressListener(List<IAnyProgressListener> newValue) {
        var index = AppComponentsLookup.AnyProgressListener;
        AnyProgressListenerComponent component = (AnyProgressListenerComponent)CreateComponent(index, typeof(AnyProgressListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void AddAnyProgressListener(IAnyProgressListener value) {
        var list = hasAnyProgressListener ? anyProgressListener.value : new List<IAnyProgressListener>();
        list.Add(value);
        ReplaceAnyProgressListener(list);
    }

    /// <summary>
    /// Read in AnyRewardedVideoAvailableEventSystem's Execute for every entity of its listener
    /// group. The cast expects the slot to hold this exact type.
    /// </summary>
    public AnyRewardedVideoAvailableListenerComponent anyRewardedVideoAvailableListener { get { return (AnyRewardedVideoAvailableListenerComponent)GetComponent(AppComponentsLookup.AnyRewardedVideoAvailableListener); } }

    /// <summary>
    /// Counterpart read by AnyRewardedVideoAvailableRemovedEventSystem for the same flag being
    /// cleared.
    /// </summary>
    public AnyRewardedVideoAvailableRemovedListenerComponent anyRewardedVideoAvailableRemovedListener { get { return (AnyRewardedVideoAvailableRemovedListenerComponent)GetComponent(AppComponentsLookup.AnyRewardedVideoAvailableRemovedListener); } }

    /// <summary>
    /// AnySafeAreaEventSystem calls each listener in this list with four ints for every SafeArea
    /// change it collects.
    /// </summary>
    public AnySafeAreaListenerComponent anySafeAreaListener { get { return (AnySafeAreaListenerComponent)GetComponent(AppComponentsLookup.AnySafeAreaListener); } }
    public bool hasAnySafeAreaListener { get { return HasComponent(AppComponentsLookup.AnySafeAreaListener); } }

    public void ReplaceAnySafeAreaListener(List<IAnySafeAreaListener> newValue) {
        var index = AppComponentsLookup.AnySafeAreaListener;
        AnySafeAreaListenerComponent component = (AnySafeAreaListenerComponent)CreateComponent(index, typeof(AnySafeAreaListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Adding the first listener adds the component, which makes the entity a member of the group
    /// that AnySafeAreaEventSystem reads.
    /// </summary>
    public void AddAnySafeAreaListener(IAnySafeAreaListener value) {
        var list = hasAnySafeAreaListener ? anySafeAreaListener.value : new List<IAnySafeAreaListener>();
        list.Add(value);
        ReplaceAnySafeAreaListener(list);
    }

    /// <summary>
    /// Getter and has-check for the vibration-enabled listener list. The getter throws when the
    /// has-check is false.
    /// </summary>
    public AnyVibrationEnabledListenerComponent anyVibrationEnabledListener { get { return (AnyVibrationEnabledListenerComponent)GetComponent(AppComponentsLookup.AnyVibrationEnabledListener); } }
    public bool hasAnyVibrationEnabledListener { get { return HasComponent(AppComponentsLookup.AnyVibrationEnabledListener); } }

    public void ReplaceAnyVibrationEnabledListener(List<IAnyVibrationEnabledListener> newValue) {
        var index = AppComponentsLookup.AnyVibrationEnabledListener;
        AnyVibrationEnabledListenerComponent component = (AnyVibrationEnabledListenerComponent)CreateComponent(index, typeof(AnyVibrationEnabledListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Registers one vibration listener and creates the list on first use. Nothing here reads or
    /// changes isVibrationEnabled.
    /// </summary>
    public void AddAnyVibrationEnabledListener(IAnyVibrationEnabledListener value) {
        var list = hasAnyVibrationEnabledListener ? anyVibrationEnabledListener.value : new List<IAnyVibrationEnabledListener>();
        list.Add(value);
        ReplaceAnyVibrationEnabledListener(list);
    }

    /// <summary>
    /// The removal-side vibration listener list is independent of the one above.
    /// </summary>
    public AnyVibrationEnabledRemovedListenerComponent anyVibrationEnabledRemovedListener { get { return (AnyVibrationEnabledRemovedListenerComponent)GetComponent(AppComponentsLookup.AnyVibrationEnabledRemovedListener); } }
    public bool hasAnyVibrationEnabledRemovedListener { get { return HasComponent(AppComponentsLookup.AnyVibrationEnabledRemovedListener); } }

    public void ReplaceAnyVibrationEnabledRemovedListener(List<IAnyVibrationEnabledRemovedListener> newValue) {
        var index = AppComponentsLookup.AnyVibrationEnabledRemovedListener;
        AnyVibrationEnabledRemovedListenerComponent component = (AnyVibrationEnabledRemovedListenerComponent)CreateComponent(index, typeof(AnyVibrationEnabledRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// A listener that wants both the enabled and the removed events must be added through both
    /// methods, since the two lists share nothing.
    /// </summary>
    public void AddAnyVibrationEnabledRemovedListener(IAnyVibrationEnabledRemovedListener value) {
        var list = hasAnyVibrationEnabledRemovedListener ? anyVibrationEnabledRemovedListener.value : new List<IAnyVibrationEnabledRemovedListener>();
        list.Add(value);
        ReplaceAnyVibrationEnabledRemovedListener(list);
    }

    /// <summary>
    /// Destroyed-listener list. As with the other getters, check hasAppDestroyedListener first.
    /// </summary>
    public AppDestroyedListenerComponent appDestroyedListener { get { return (AppDestroyedListenerComponent)GetComponent(AppComponentsLookup.AppDestroyedListener); } }
    public bool hasAppDestroyedListener { get { return HasComponent(AppComponentsLookup.AppDestroyedListener); } }

    /// <summary>
    /// Shared fallback instance for isAppInitialized. It is attached only when the pool for that
    /// index is empty.
    /// </summary>
    static readonly AppInitializedComponent appInitializedComponent = new AppInitializedComponent();

    /// <summary>
    /// Setting true attaches AppInitialized, and repeated writes of the current value do nothing.
    /// </summary>
    public bool isAppInitialized {
        get { return HasComponent(AppComponentsLookup.AppInitialized); }
        set {
            if (value != isAppInitialized) {
                var index = AppComponentsLookup.AppInitialized;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : appInitializedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly AppPausedComponent appPausedComponent = new AppPausedComponent();

    /// <summary>
    /// Set and cleared through the same guarded add and remove. Writing true, true, false produces
    /// one add followed by one remove.
    /// </summary>
    public bool isAppPaused {
        get { return HasComponent(AppComponentsLookup.AppPaused); }
        set {
            if (value != isAppPaused) {
                var index = AppComponentsLookup.AppPaused;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : appPausedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly AppRatedComponent appRatedComponent = new AppRatedComponent();

    /// <summary>
    /// Plain flag. Clearing it removes the component and hands it to the pool for reuse.
    /// </summary>
    public bool isAppRated {
        get { return HasComponent(AppComponentsLookup.AppRated); }
        set {
            if (value != isAppRated) {
                var index = AppComponentsLookup.AppRated;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : appRatedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Holds an Entitas.Systems collection under the name Value. Reading throws when the component
    /// is absent.
    /// </summary>
    public AppSystemsAfterEventsBarrierComponent appSystemsAfterEventsBarrier { get { return (AppSystemsAfterEventsBarrierComponent)GetComponent(AppComponentsLookup.AppSystemsAfterEventsBarrier); } }

    /// <summary>
    /// Add throws if this barrier is already present, so use the Replace method below to swap in a
    /// different Systems object.
    /// </summary>
    public void AddAppSystemsAfterEventsBarrier(Entitas.Systems newValue) {
        var index = AppComponentsLookup.AppSystemsAfterEventsBarrier;
        AppSystemsAfterEventsBarrierComponent component = (AppSystemsAfterEventsBarrierComponent)CreateComponent(index, typeof(AppSystemsAfterEventsBarrierComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Works whether or not a barrier is present, because ReplaceComponent falls back to adding.
    /// </summary>
    public void ReplaceAppSystemsAfterEventsBarrier(Entitas.Systems newValue) {
        var index = AppComponentsLookup.AppSystemsAfterEventsBarrier;
        AppSystemsAfterEventsBarrierComponent component = (AppSystemsAfterEventsBarrierComponent)CreateComponent(index, typeof(AppSystemsAfterEventsBarrierComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// The view barrier follows the same Add-then-Replace rules as the after-events barrier above.
    /// </summary>
    public AppSystemsViewBarrierComponent appSystemsViewBarrier { get { return (AppSystemsViewBarrierComponent)GetComponent(AppComponentsLookup.AppSystemsViewBarrier); } }

    public void AddAppSystemsViewBarrier(Entitas.Systems newValue) {
        var index = AppComponentsLookup.AppSystemsViewBarrier;
        AppSystemsViewBarrierComponent component = (AppSystemsViewBarrierComponent)CreateComponent(index, typeof(AppSystemsViewBarrierComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing fires the replace event, while Add fires the add event, so systems watching this
    /// index see different events for the two calls.
    /// </summary>
    public void ReplaceAppSystemsViewBarrier(Entitas.Systems newValue) {
        var index = AppComponentsLookup.AppSystemsViewBarrier;
        AppSystemsViewBarrierComponent component = (AppSystemsViewBarrierComponent)CreateComponent(index, typeof(AppSystemsViewBarrierComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    static readonly AsyncLoadingComponent asyncLoadingComponent = new AsyncLoadingComponent();

    /// <summary>
    /// Follows the flag pattern. The async-loading listener lists above are separate components and
    /// this setter does not touch them.
    /// </summary>
    public bool isAsyncLoading {
        get { return HasComponent(AppComponentsLookup.AsyncLoading); }
        set {
            if (value != isAsyncLoading) {
                var index = AppComponentsLookup.AsyncLoading;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : asyncLoadingComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly AsyncLoadingFadeInComponent asyncLoadingFadeInComponent = new AsyncLoadingFadeInComponent();

    /// <summary>
    /// Independent of isAsyncLoading. Each flag has its own index, so both can be set at once.
    /// </summary>
    public bool isAsyncLoadingFadeIn {
        get { return HasComponent(AppComponentsLookup.AsyncLoadingFadeIn); }
        set {
            if (value != isAsyncLoadingFadeIn) {
                var index = AppComponentsLookup.AsyncLoadingFadeIn;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : asyncLoadingFadeInComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Holds a UnityEngine.AsyncOperation reference. The getter throws when no operation has been
    /// added.
    /// </summary>
    public AsyncOperationComponent asyncOperation { get { return (AsyncOperationComponent)GetComponent(AppComponentsLookup.AsyncOperation); } }

    /// <summary>
    /// Adding while an operation is attached throws, so RemoveAsyncOperation must come first before
    /// attaching another one.
    /// </summary>
    public void AddAsyncOperation(UnityEngine.AsyncOperation newValue) {
        var index = AppComponentsLookup.AsyncOperation;
        AsyncOperationComponent component = (AsyncOperationComponent)CreateComponent(index, typeof(AsyncOperationComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Detaches the operation component. Calling this on an entity without one throws in the base
    /// RemoveComponent.
    /// </summary>
    public void RemoveAsyncOperation() {
        RemoveComponent(AppComponentsLookup.AsyncOperation);
    }

    static readonly CancelableComponent cancelableComponent = new CancelableComponent();

    /// <summary>
    /// Writing false on an entity that never had the flag does nothing, because the guard sees no
    /// change.
    /// </summary>
    public bool isCancelable {
        get { return HasComponent(AppComponentsLookup.Cancelable); }
        set {
            if (value != isCancelable) {
                var index = AppComponentsLookup.Cancelable;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : cancelableComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Presence and value are different things: hasContinueWithGdprConsent is true even when Value
    /// is false, so callers must read Value to learn the choice.
    /// </summary>
    public ContinueWithGdprConsentComponent continueWithGdprConsent { get { return (ContinueWithGdprConsentComponent)GetComponent(AppComponentsLookup.ContinueWithGdprConsent); } }
    public bool hasContinueWithGdprConsent { get { return HasComponent(AppComponentsLookup.ContinueWithGdprConsent); } }

    /// <summary>
    /// Stores the bool once. A second Add throws, so later changes go through
    /// ReplaceContinueWithGdprConsent.
    /// </summary>
    public void AddContinueWithGdprConsent(bool newValue) {
        var index = AppComponentsLookup.ContinueWithGdprConsent;
        ContinueWithGdprConsentComponent component = (ContinueWithGdprConsentComponent)CreateComponent(index, typeof(ContinueWithGdprConsentComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceContinueWithGdprConsent(bool newValue) {
        var index = AppComponentsLookup.ContinueWithGdprConsent;
        ContinueWithGdprConsentComponent component = (ContinueWithGdprConsentComponent)CreateComponent(index, typeof(ContinueWithGdprConsentComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    static readonly DestroyedComponent destroyedComponent = new DestroyedComponent();

    /// <summary>
    /// Setting isDestroyed only attaches a component. Nothing in this setter calls the entity's
    /// Destroy.
    /// </summary>
    public bool isDestroyed {
        get { return HasComponent(AppComponentsLookup.Destroyed); }
        set {
            if (value != isDestroyed) {
                var index = AppComponentsLookup.Destroyed;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : destroyedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Attaches a received message. A second call on the same entity throws because the slot is
    /// already filled, so each message needs its own entity or a removal first.
    /// </summary>
    public void AddFirebaseMessagingMessage(Firebase.Messaging.FirebaseMessage newValue) {
        var index = AppComponentsLookup.FirebaseMessagingMessage;
        FirebaseMessagingMessageComponent component = (FirebaseMessagingMessageComponent)CreateComponent(index, typeof(FirebaseMessagingMessageComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Token string. Reading firebaseMessagingToken before AddFirebaseMessagingToken has run
    /// throws.
    /// </summary>
    public FirebaseMessagingTokenComponent firebaseMessagingToken { get { return (FirebaseMessagingTokenComponent)GetComponent(AppComponentsLookup.FirebaseMessagingToken); } }

    public void AddFirebaseMessagingToken(string newValue) {
        var index = AppComponentsLookup.FirebaseMessagingToken;
        FirebaseMessagingTokenComponent component = (FirebaseMessagingTokenComponent)CreateComponent(index, typeof(FirebaseMessagingTokenComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Use this when a token may already be stored. The Add above is only for an empty slot.
    /// </summary>
    public void ReplaceFirebaseMessagingToken(string newValue) {
        var index = AppComponentsLookup.FirebaseMessagingToken;
        FirebaseMessagingTokenComponent component = (FirebaseMessagingTokenComponent)CreateComponent(index, typeof(FirebaseMessagingTokenComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    static readonly GameInitializedComponent gameInitializedComponent = new GameInitializedComponent();

    /// <summary>
    /// Linked to the game-initialized listener list above only by name. Setting this flag does not
    /// call those listeners itself.
    /// </summary>
    public bool isGameInitialized {
        get { return HasComponent(AppComponentsLookup.GameInitialized); }
        set {
            if (value != isGameInitialized) {
                var index = AppComponentsLookup.GameInitialized;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : gameInitializedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Consent value of type GdprConsent. hasGdpr tells whether any value was stored, since Add and
    /// Replace never clear it.
    /// </summary>
    public GdprComponent gdpr { get { return (GdprComponent)GetComponent(AppComponentsLookup.Gdpr); } }
    public bool hasGdpr { get { return HasComponent(AppComponentsLookup.Gdpr); } }

    public void AddGdpr(GdprConsent newValue) {
        var index = AppComponentsLookup.Gdpr;
        GdprComponent component = (GdprComponent)CreateComponent(index, typeof(GdprComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGdpr(GdprConsent newValue) {
        var index = AppComponentsLookup.Gdpr;
        GdprComponent component = (GdprComponent)CreateComponent(index, typeof(GdprComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Stored as an int. Counting up needs a read and a Replace, for example turning
    /// interstitialsSeen.Value of 3 into ReplaceInterstitialsSeen(4), because Add throws once the
    /// slot is filled.
    /// </summary>
    public InterstitialsSeenComponent interstitialsSeen { get { return (InterstitialsSeenComponent)GetComponent(AppComponentsLookup.InterstitialsSeen); } }
    public bool hasInterstitialsSeen { get { return HasComponent(AppComponentsLookup.InterstitialsSeen); } }

    public void AddInterstitialsSeen(int newValue) {
        var index = AppComponentsLookup.InterstitialsSeen;
        InterstitialsSeenComponent component = (InterstitialsSeenComponent)CreateComponent(index, typeof(InterstitialsSeenComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceInterstitialsSeen(int newValue) {
        var index = AppComponentsLookup.InterstitialsSeen;
        InterstitialsSeenComponent component = (InterstitialsSeenComponent)CreateComponent(index, typeof(InterstitialsSeenComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Language string. Use Add for the first value and Replace afterwards, with hasLanguage to
    /// choose between them.
    /// </summary>
    public LanguageComponent language { get { return (LanguageComponent)GetComponent(AppComponentsLookup.Language); } }
    public bool hasLanguage { get { return HasComponent(AppComponentsLookup.Language); } }

    public void AddLanguage(string newValue) {
        var index = AppComponentsLookup.Language;
        LanguageComponent component = (LanguageComponent)CreateComponent(index, typeof(LanguageComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceLanguage(string newValue) {
        var index = AppComponentsLookup.Language;
        LanguageComponent component = (LanguageComponent)CreateComponent(index, typeof(LanguageComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// DateTime of the last interstitial. The getter throws if neither Add nor Replace has run on
    /// this entity.
    /// </summary>
    public LastInterstitialComponent lastInterstitial { get { return (LastInterstitialComponent)GetComponent(AppComponentsLookup.LastInterstitial); } }

    public void AddLastInterstitial(System.DateTime newValue) {
        var index = AppComponentsLookup.LastInterstitial;
        LastInterstitialComponent component = (LastInterstitialComponent)CreateComponent(index, typeof(LastInterstitialComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceLastInterstitial(System.DateTime newValue) {
        var index = AppComponentsLookup.LastInterstitial;
        LastInterstitialComponent component = (LastInterstitialComponent)CreateComponent(index, typeof(LastInterstitialComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    public LocalizationComponent localization { get { return (LocalizationComponent)GetComponent(AppComponentsLookup.Localization); } }
    public bool hasLocalization { get { return HasComponent(AppComponentsLookup.Localization); } }

    /// <summary>
    /// Adding Localization makes the entity one that AnyLocalizationEventSystem collects, because
    /// its collector watches for this component being added.
    /// </summary>
    public void AddLocalization(Localization newValue) {
        var index = AppComponentsLookup.Localization;
        LocalizationComponent component = (LocalizationComponent)CreateComponent(index, typeof(LocalizationComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing also reaches the localization listeners with newValue, once per run however many
    /// replaces happened before that run.
    /// </summary>
    public void ReplaceLocalization(Localization newValue) {
        var index = AppComponentsLookup.Localization;
        LocalizationComponent component = (LocalizationComponent)CreateComponent(index, typeof(LocalizationComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// MainCameraView reference. Reading requires the component to be attached first.
    /// </summary>
    public MainCameraComponent mainCamera { get { return (MainCameraComponent)GetComponent(AppComponentsLookup.MainCamera); } }

    public void AddMainCamera(MainCameraView newValue) {
        var index = AppComponentsLookup.MainCamera;
        MainCameraComponent component = (MainCameraComponent)CreateComponent(index, typeof(MainCameraComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMainCamera(MainCameraView newValue) {
        var index = AppComponentsLookup.MainCamera;
        MainCameraComponent component = (MainCameraComponent)CreateComponent(index, typeof(MainCameraComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Holds a DesperateDevs.Threading.Dispatcher. Add it once and use Replace to swap it.
    /// </summary>
    public MainThreadDispatcherComponent mainThreadDispatcher { get { return (MainThreadDispatcherComponent)GetComponent(AppComponentsLookup.MainThreadDispatcher); } }

    public void AddMainThreadDispatcher(DesperateDevs.Threading.Dispatcher newValue) {
        var index = AppComponentsLookup.MainThreadDispatcher;
        MainThreadDispatcherComponent component = (MainThreadDispatcherComponent)CreateComponent(index, typeof(MainThreadDispatcherComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMainThreadDispatcher(DesperateDevs.Threading.Dispatcher newValue) {
        var index = AppComponentsLookup.MainThreadDispatcher;
        MainThreadDispatcherComponent component = (MainThreadDispatcherComponent)CreateComponent(index, typeof(MainThreadDispatcherComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Two-field component holding a ModalCategory and a list of GameEntity, both set together by
    /// the methods below.
    /// </summary>
    public ModalStackComponent modalStack { get { return (ModalStackComponent)GetComponent(AppComponentsLookup.ModalStack); } }
    public bool hasModalStack { get { return HasComponent(AppComponentsLookup.ModalStack); } }

    public void AddModalStack(ModalCategory newCategory, System.Collections.Generic.List<GameEntity> newValue) {
        var index = AppComponentsLookup.ModalStack;
        ModalStackComponent component = (ModalStackComponent)CreateComponent(index, typeof(ModalStackComponent));
        component.Category = newCategory;
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// The list is stored by reference. Editing it in place changes the stored stack without the
    /// replace event that groups and collectors react to.
    /// </summary>
    public void ReplaceModalStack(ModalCategory newCategory, System.Collections.Generic.List<GameEntity> newValue) {
        var index = AppComponentsLookup.ModalStack;
        ModalStackComponent component = (ModalStackComponent)CreateComponent(index, typeof(ModalStackComponent));
        component.Category = newCategory;
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Has-check for the pending-initialization component. AddPendingInitialization accepts any
    /// object, and calling it twice on one entity throws.
    /// </summary>
    public bool hasPendingInitialization { get { return HasComponent(AppComponentsLookup.PendingInitialization); } }

    public void AddPendingInitialization(object newValue) {
        var index = AppComponentsLookup.PendingInitialization;
        PendingInitializationComponent component = (PendingInitializationComponent)CreateComponent(index, typeof(PendingInitializationComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    static readonly PreloadingComponent preloadingComponent = new PreloadingComponent();

    /// <summary>
    /// Uses the shared static instance only when the pool for its index is empty.
    /// </summary>
    public bool isPreloading {
        get { return HasComponent(AppComponentsLookup.Preloading); }
        set {
            if (value != isPreloading) {
                var index = AppComponentsLookup.Preloading;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : preloadingComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Progress float read by AnyProgressEventSystem, whose listeners receive component.Value after
    /// each add or replace.
    /// </summary>
    public ProgressComponent progress { get { return (ProgressComponent)GetComponent(AppComponentsLookup.Progress); } }
    public bool hasProgress { get { return HasComponent(AppComponentsLookup.Progress); } }

    public void AddProgress(float newValue) {
        var index = AppComponentsLookup.Progress;
        ProgressComponent component = (ProgressComponent)CreateComponent(index, typeof(ProgressComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each Replace is collected by AnyProgressEventSystem. For example, replacing with 0.2 and
    /// then 0.6 before it runs yields one call per listener carrying 0.6.
    /// </summary>
    public void ReplaceProgress(float newValue) {
        var index = AppComponentsLookup.Progress;
        ProgressComponent component = (ProgressComponent)CreateComponent(index, typeof(ProgressComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removal is not reported to progress listeners, because that system's collector only watches
    /// additions. This throws if Progress is absent.
    /// </summary>
    public void RemoveProgress() {
        RemoveComponent(AppComponentsLookup.Progress);
    }

    static readonly PurchasingComponent purchasingComponent = new PurchasingComponent();

    /// <summary>
    /// Guarded add or remove of a shared or pooled instance.
    /// </summary>
    public bool isPurchasing {
        get { return HasComponent(AppComponentsLookup.Purchasing); }
        set {
            if (value != isPurchasing) {
                var index = AppComponentsLookup.Purchasing;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : purchasingComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly RewardedVideoAvailableComponent rewardedVideoAvailableComponent = new RewardedVideoAvailableComponent();

    /// <summary>
    /// Setting true feeds AnyRewardedVideoAvailableEventSystem and setting false feeds the
    /// removed-side system. Writing the current value again triggers neither.
    /// </summary>
    public bool isRewardedVideoAvailable {
        get { return HasComponent(AppComponentsLookup.RewardedVideoAvailable); }
        set {
            if (value != isRewardedVideoAvailable) {
                var index = AppComponentsLookup.RewardedVideoAvailable;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : rewardedVideoAvailableComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public SafeAreaComponent safeArea { get { return (SafeAreaComponent)GetComponent(AppComponentsLookup.SafeArea); } }
    public bool hasSafeArea { get { return HasComponent(AppComponentsLookup.SafeArea); } }

    /// <summary>
    /// Stores four ints in the order Top, Bottom, Left, Right, the same order in which
    /// AnySafeAreaEventSystem passes them on.
    /// </summary>
    public void AddSafeArea(int newTop, int newBottom, int newLeft, int newRight) {
        var index = AppComponentsLookup.SafeArea;
        SafeAreaComponent component = (SafeAreaComponent)CreateComponent(index, typeof(SafeAreaComponent));
        component.Top = newTop;
        component.Bottom = newBottom;
        component.Left = newLeft;
        component.Right = newRight;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace notifies AnySafeArea listeners with all four new values, even when only one side
    /// changed.
    /// </summary>
    public void ReplaceSafeArea(int newTop, int newBottom, int newLeft, int newRight) {
        var index = AppComponentsLookup.SafeArea;
        SafeAreaComponent component = (SafeAreaComponent)CreateComponent(index, typeof(SafeAreaComponent));
        component.Top = newTop;
        component.Bottom = newBottom;
        component.Left = newLeft;
        component.Right = newRight;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Three Vector2 fields set together. Nothing here derives one field from another.
    /// </summary>
    public SafeAreaFactorComponent safeAreaFactor { get { return (SafeAreaFactorComponent)GetComponent(AppComponentsLookup.SafeAreaFactor); } }

    public void AddSafeAreaFactor(UnityEngine.Vector2 newBorderScreenSize, UnityEngine.Vector2 newBorderCanvasSize, UnityEngine.Vector2 newRequiredCanvasSize) {
        var index = AppComponentsLookup.SafeAreaFactor;
        SafeAreaFactorComponent component = (SafeAreaFactorComponent)CreateComponent(index, typeof(SafeAreaFactorComponent));
        component.BorderScreenSize = newBorderScreenSize;
        component.BorderCanvasSize = newBorderCanvasSize;
        component.RequiredCanvasSize = newRequiredCanvasSize;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace writes all three sizes at once, so callers must pass the unchanged sizes again to
    /// keep them.
    /// </summary>
    public void ReplaceSafeAreaFactor(UnityEngine.Vector2 newBorderScreenSize, UnityEngine.Vector2 newBorderCanvasSize, UnityEngine.Vector2 newRequiredCanvasSize) {
        var index = AppComponentsLookup.SafeAreaFactor;
        SafeAreaFactorComponent component = (SafeAreaFactorComponent)CreateComponent(index, typeof(SafeAreaFactorComponent));
        component.BorderScreenSize = newBorderScreenSize;
        component.BorderCanvasSize = newBorderCanvasSize;
        component.RequiredCanvasSize = newRequiredCanvasSize;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// AddSceneBuildIndex throws if an index is already stored on this entity.
    /// </summary>
    public SceneBuildIndexComponent sceneBuildIndex { get { return (SceneBuildIndexComponent)GetComponent(AppComponentsLookup.SceneBuildIndex); } }

    public void AddSceneBuildIndex(int newValue) {
        var index = AppComponentsLookup.SceneBuildIndex;
        SceneBuildIndexComponent component = (SceneBuildIndexComponent)CreateComponent(index, typeof(SceneBuildIndexComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Has-check for a UnityEngine.SceneManagement.Scene value added by AddScene.
    /// </summary>
    public bool hasScene { get { return HasComponent(AppComponentsLookup.Scene); } }

    public void AddScene(UnityEngine.SceneManagement.Scene newValue) {
        var index = AppComponentsLookup.Scene;
        SceneComponent component = (SceneComponent)CreateComponent(index, typeof(SceneComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Session start DateTime. Add sets the first value and Replace below updates it.
    /// </summary>
    public SessionStartComponent sessionStart { get { return (SessionStartComponent)GetComponent(AppComponentsLookup.SessionStart); } }

    public void AddSessionStart(System.DateTime newValue) {
        var index = AppComponentsLookup.SessionStart;
        SessionStartComponent component = (SessionStartComponent)CreateComponent(index, typeof(SessionStartComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceSessionStart(System.DateTime newValue) {
        var index = AppComponentsLookup.SessionStart;
        SessionStartComponent component = (SessionStartComponent)CreateComponent(index, typeof(SessionStartComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    static readonly ShowingAdComponent showingAdComponent = new ShowingAdComponent();

    /// <summary>
    /// Guarded flag whose read is a plain HasComponent lookup with no side effects.
    /// </summary>
    public bool isShowingAd {
        get { return HasComponent(AppComponentsLookup.ShowingAd); }
        set {
            if (value != isShowingAd) {
                var index = AppComponentsLookup.ShowingAd;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : showingAdComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Int counter. Read it through skippedInterstitial.Value and change it with Replace, for
    /// example from 0 to 1.
    /// </summary>
    public SkippedInterstitialComponent skippedInterstitial { get { return (SkippedInterstitialComponent)GetComponent(AppComponentsLookup.SkippedInterstitial); } }

    public void AddSkippedInterstitial(int newValue) {
        var index = AppComponentsLookup.SkippedInterstitial;
        SkippedInterstitialComponent component = (SkippedInterstitialComponent)CreateComponent(index, typeof(SkippedInterstitialComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceSkippedInterstitial(int newValue) {
        var index = AppComponentsLookup.SkippedInterstitial;
        SkippedInterstitialComponent component = (SkippedInterstitialComponent)CreateComponent(index, typeof(SkippedInterstitialComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    public TapticImpactFeedbackComponent tapticImpactFeedback { get { return (TapticImpactFeedbackComponent)GetComponent(AppComponentsLookup.TapticImpactFeedback); } }
    public bool hasTapticImpactFeedback { get { return HasComponent(AppComponentsLookup.TapticImpactFeedback); } }

    /// <summary>
    /// Stores an ImpactFeedback value. A second Add while one is attached throws.
    /// </summary>
    public void AddTapticImpactFeedback(ImpactFeedback newValue) {
        var index = AppComponentsLookup.TapticImpactFeedback;
        TapticImpactFeedbackComponent component = (TapticImpactFeedbackComponent)CreateComponent(index, typeof(TapticImpactFeedbackComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    public TapticNotificationFeedbackComponent tapticNotificationFeedback { get { return (TapticNotificationFeedbackComponent)GetComponent(AppComponentsLookup.TapticNotificationFeedback); } }
    public bool hasTapticNotificationFeedback { get { return HasComponent(AppComponentsLookup.TapticNotificationFeedback); } }

    /// <summary>
    /// Notification feedback counterpart, following the same Add rule as the impact feedback above.
    /// </summary>
    public void AddTapticNotificationFeedback(NotificationFeedback newValue) {
        var index = AppComponentsLookup.TapticNotificationFeedback;
        TapticNotificationFeedbackComponent component = (TapticNotificationFeedbackComponent)CreateComponent(index, typeof(TapticNotificationFeedbackComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    static readonly TapticSelectionFeedbackComponent tapticSelectionFeedbackComponent = new TapticSelectionFeedbackComponent();

    /// <summary>
    /// Selection feedback is a flag rather than a value, so it is set and cleared like the other
    /// flags.
    /// </summary>
    public bool isTapticSelectionFeedback {
        get { return HasComponent(AppComponentsLookup.TapticSelectionFeedback); }
        set {
            if (value != isTapticSelectionFeedback) {
                var index = AppComponentsLookup.TapticSelectionFeedback;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : tapticSelectionFeedbackComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// The getter throws before AddTheme has run. AddTheme sets Id and Value together and throws if
    /// a theme is already attached.
    /// </summary>
    public ThemeComponent theme { get { return (ThemeComponent)GetComponent(AppComponentsLookup.Theme); } }

    public void AddTheme(string newId, IThemeConfig newValue) {
        var index = AppComponentsLookup.Theme;
        ThemeComponent component = (ThemeComponent)CreateComponent(index, typeof(ThemeComponent));
        component.Id = newId;
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Stores a list of System.Action. No method in this class invokes the actions.
    /// </summary>
    public UndoActionsComponent undoActions { get { return (UndoActionsComponent)GetComponent(AppComponentsLookup.UndoActions); } }

    public void AddUndoActions(System.Collections.Generic.List<System.Action> newValue) {
        var index = AppComponentsLookup.UndoActions;
        UndoActionsComponent component = (UndoActionsComponent)CreateComponent(index, typeof(UndoActionsComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace stores the new list by reference. Appending to the stored list directly does not
    /// fire a replace.
    /// </summary>
    public void ReplaceUndoActions(System.Collections.Generic.List<System.Action> newValue) {
        var index = AppComponentsLookup.UndoActions;
        UndoActionsComponent component = (UndoActionsComponent)CreateComponent(index, typeof(UndoActionsComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    static readonly UserAffectedByGdprComponent userAffectedByGdprComponent = new UserAffectedByGdprComponent();

    /// <summary>
    /// Guarded flag. Repeated writes of the same value do nothing.
    /// </summary>
    public bool isUserAffectedByGdpr {
        get { return HasComponent(AppComponentsLookup.UserAffectedByGdpr); }
        set {
            if (value != isUserAffectedByGdpr) {
                var index = AppComponentsLookup.UserAffectedByGdpr;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : userAffectedByGdprComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly VibrationEnabledComponent vibrationEnabledComponent = new VibrationEnabledComponent();

    /// <summary>
    /// Last flag in the class, using the same guarded add and the same pooled-or-shared instance
    /// choice as the first.
    /// </summary>
    public bool isVibrationEnabled {
        get { return HasComponent(AppComponentsLookup.VibrationEnabled); }
        set {
            if (value != isVibrationEnabled) {
                var index = AppComponentsLookup.VibrationEnabled;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : vibrationEnabledComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
