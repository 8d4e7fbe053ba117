public sealed partial class AppContext : Entitas.Context<AppEntity> {

    /// <summary>
    /// Passes AppComponentsLookup.TotalComponents as the component count, 0 as the first entity
    /// creation index, names and types for debugging, SafeAERC for retain tracking and a factory
    /// for new entities. The count must stay at least the number of entries in AppComponentsLookup.
    /// </summary>
    public AppContext()
        : base(
            AppComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo("App", AppComponentsLookup.componentNames, AppComponentsLookup.componentTypes),
            entity => new Entitas.SafeAERC(entity),
            () => new AppEntity()) {
    }

    /// <summary>
    /// Each unique value in this context lives on its own entity, found through its matcher.
    /// GetSingleEntity gives null when none matches, and each has and is property here decides by
    /// comparing against that null.
    /// </summary>
    public AppEntity allScenesPreloadedEntity { get { return GetGroup(AppMatcher.AllScenesPreloaded).GetSingleEntity(); } }
    /// <summary>
    /// true creates a fresh entity carrying only this flag; false destroys that entity.
    /// </summary>
    public bool areAllScenesPreloaded {
        get { return allScenesPreloadedEntity != null; }
        set {
            var entity = allScenesPreloadedEntity;
            // Example: with no entity present, assigning true gives true != false, so an entity is
            // created. Assigning false gives false != false, which is false, so nothing happens.
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().areAllScenesPreloaded = true;
                } else {
                    // Destroys the entity itself, so the flag reads false immediately after.
                    entity.Destroy();
                }
            }
        }
    }

    public AppEntity allServicesInitializedEntity { get { return GetGroup(AppMatcher.AllServicesInitialized).GetSingleEntity(); } }
    /// <summary>
    /// Each flag setter creates its own entity, so this flag and the scenes flag can be set and
    /// cleared independently. Clearing one destroys only its own entity.
    /// </summary>
    public bool areAllServicesInitialized {
        get { return allServicesInitializedEntity != null; }
        set {
            var entity = allServicesInitializedEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().areAllServicesInitialized = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public AppEntity appInitializedEntity { get { return GetGroup(AppMatcher.AppInitialized).GetSingleEntity(); } }
    /// <summary>
    /// Assigning true twice leaves the single entity in place. Only a change of state creates or
    /// destroys an entity.
    /// </summary>
    public bool isAppInitialized {
        get { return appInitializedEntity != null; }
        set {
            var entity = appInitializedEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isAppInitialized = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public AppEntity appPausedEntity { get { return GetGroup(AppMatcher.AppPaused).GetSingleEntity(); } }
    /// <summary>
    /// Reading isAppPaused costs a group lookup on each access, not a field read.
    /// </summary>
    public bool isAppPaused {
        get { return appPausedEntity != null; }
        set {
            var entity = appPausedEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isAppPaused = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public AppEntity appRatedEntity { get { return GetGroup(AppMatcher.AppRated).GetSingleEntity(); } }
    /// <summary>
    /// Clearing the flag destroys its entity, so later code that kept a reference to that entity
    /// holds a destroyed one.
    /// </summary>
    public bool isAppRated {
        get { return appRatedEntity != null; }
        set {
            var entity = appRatedEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isAppRated = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Holds an Entitas.Systems instance on a dedicated entity.
    /// </summary>
    public AppEntity appSystemsAfterEventsBarrierEntity { get { return GetGroup(AppMatcher.AppSystemsAfterEventsBarrier).GetSingleEntity(); } }
    /// <summary>
    /// Throws when the value has not been set, because the entity is null; test
    /// hasAppSystemsAfterEventsBarrier before reading.
    /// </summary>
    public AppSystemsAfterEventsBarrierComponent appSystemsAfterEventsBarrier { get { return appSystemsAfterEventsBarrierEntity.appSystemsAfterEventsBarrier; } }
    public bool hasAppSystemsAfterEventsBarrier { get { return appSystemsAfterEventsBarrierEntity != null; } }

    /// <summary>
    /// Throws EntitasException when an entity already holds this component;
    /// ReplaceAppSystemsAfterEventsBarrier overwrites instead.
    /// </summary>
    public AppEntity SetAppSystemsAfterEventsBarrier(Entitas.Systems newValue) {
        if (hasAppSystemsAfterEventsBarrier) {
            throw new Entitas.EntitasException("Could not set AppSystemsAfterEventsBarrier!\n" + this + " already has an entity with AppSystemsAfterEventsBarrierComponent!",
                "You should check if the context already has a appSystemsAfterEventsBarrierEntity before setting it or use context.ReplaceAppSystemsAfterEventsBarrier().");
        }
        var entity = CreateEntity();
        entity.AddAppSystemsAfterEventsBarrier(newValue);
        return entity;
    }

    /// <summary>
    /// When no entity exists, this goes through Set, which then cannot throw its duplicate error
    /// because the existence check just failed.
    /// </summary>
    public void ReplaceAppSystemsAfterEventsBarrier(Entitas.Systems newValue) {
        var entity = appSystemsAfterEventsBarrierEntity;
        if (entity == null) {
            entity = SetAppSystemsAfterEventsBarrier(newValue);
        } else {
            entity.ReplaceAppSystemsAfterEventsBarrier(newValue);
        }
    }

    public void RemoveAppSystemsAfterEventsBarrier() {
        // Destroys the whole entity. With nothing set, the lookup is null and this call fails, so
        // guard with hasAppSystemsAfterEventsBarrier.
        appSystemsAfterEventsBarrierEntity.Destroy();
    }

    /// <summary>
    /// Kept on a separate entity from the after-events barrier even though both hold
    /// Entitas.Systems, so setting one does not touch the other.
    /// </summary>
    public AppEntity appSystemsViewBarrierEntity { get { return GetGroup(AppMatcher.AppSystemsViewBarrier).GetSingleEntity(); } }
    public AppSystemsViewBarrierComponent appSystemsViewBarrier { get { return appSystemsViewBarrierEntity.appSystemsViewBarrier; } }
    public bool hasAppSystemsViewBarrier { get { return appSystemsViewBarrierEntity != null; } }

    /// <summary>
    /// Creates a new entity and adds the component. The check before it prevents a second matching
    /// entity from being created here.
    /// </summary>
    public AppEntity SetAppSystemsViewBarrier(Entitas.Systems newValue) {
        if (hasAppSystemsViewBarrier) {
            throw new Entitas.EntitasException("Could not set AppSystemsViewBarrier!\n" + this + " already has an entity with AppSystemsViewBarrierComponent!",
                "You should check if the context already has a appSystemsViewBarrierEntity before setting it or use context.ReplaceAppSystemsViewBarrier().");
        }
        var entity = CreateEntity();
        entity.AddAppSystemsViewBarrier(newValue);
        return entity;
    }

    public void ReplaceAppSystemsViewBarrier(Entitas.Systems newValue) {
        var entity = appSystemsViewBarrierEntity;
        if (entity == null) {
            entity = SetAppSystemsViewBarrier(newValue);
        } else {
            entity.ReplaceAppSystemsViewBarrier(newValue);
        }
    }

    /// <summary>
    /// Precondition: a view barrier must have been set, or the null lookup makes this call fail.
    /// </summary>
    public void RemoveAppSystemsViewBarrier() {
        appSystemsViewBarrierEntity.Destroy();
    }

    public AppEntity asyncLoadingEntity { get { return GetGroup(AppMatcher.AsyncLoading).GetSingleEntity(); } }
    /// <summary>
    /// A plain flag: true creates an entity, false destroys it, and an assignment equal to the
    /// current state is ignored.
    /// </summary>
    public bool isAsyncLoading {
        get { return asyncLoadingEntity != null; }
        set {
            var entity = asyncLoadingEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isAsyncLoading = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Three states are possible: no entity (hasContinueWithGdprConsent false), an entity holding
    /// false, and an entity holding true. Do not treat a missing entity as false without checking.
    /// </summary>
    public AppEntity continueWithGdprConsentEntity { get { return GetGroup(AppMatcher.ContinueWithGdprConsent).GetSingleEntity(); } }
    public ContinueWithGdprConsentComponent continueWithGdprConsent { get { return continueWithGdprConsentEntity.continueWithGdprConsent; } }
    public bool hasContinueWithGdprConsent { get { return continueWithGdprConsentEntity != null; } }

    public AppEntity SetContinueWithGdprConsent(bool newValue) {
        if (hasContinueWithGdprConsent) {
            throw new Entitas.EntitasException("Could not set ContinueWithGdprConsent!\n" + this + " already has an entity with ContinueWithGdprConsentComponent!",
                "You should check if the context already has a continueWithGdprConsentEntity before setting it or use context.ReplaceContinueWithGdprConsent().");
        }
        var entity = CreateEntity();
        entity.AddContinueWithGdprConsent(newValue);
        return entity;
    }

    /// <summary>
    /// Overwrites the stored bool in place when the entity exists; otherwise creates it with the
    /// given value.
    /// </summary>
    public void ReplaceContinueWithGdprConsent(bool newValue) {
        var entity = continueWithGdprConsentEntity;
        if (entity == null) {
            entity = SetContinueWithGdprConsent(newValue);
        } else {
            entity.ReplaceContinueWithGdprConsent(newValue);
        }
    }

    public void RemoveContinueWithGdprConsent() {
        continueWithGdprConsentEntity.Destroy();
    }

    /// <summary>
    /// The stored string is read through firebaseMessagingToken, which throws when no entity
    /// exists.
    /// </summary>
    public AppEntity firebaseMessagingTokenEntity { get { return GetGroup(AppMatcher.FirebaseMessagingToken).GetSingleEntity(); } }
    public FirebaseMessagingTokenComponent firebaseMessagingToken { get { return firebaseMessagingTokenEntity.firebaseMessagingToken; } }
    public bool hasFirebaseMessagingToken { get { return firebaseMessagingTokenEntity != null; } }

    public AppEntity SetFirebaseMessagingToken(string newValue) {
        if (hasFirebaseMessagingToken) {
            throw new Entitas.EntitasException("Could not set FirebaseMessagingToken!\n" + this + " already has an entity with FirebaseMessagingTokenComponent!",
                "You should check if the context already has a firebaseMessagingTokenEntity before setting it or use context.ReplaceFirebaseMessagingToken().");
        }
        var entity = CreateEntity();
        entity.AddFirebaseMessagingToken(newValue);
        return entity;
    }

    /// <summary>
    /// When the entity exists, it keeps its identity and only its component value changes.
    /// </summary>
    public void ReplaceFirebaseMessagingToken(string newValue) {
        var entity = firebaseMessagingTokenEntity;
        if (entity == null) {
            entity = SetFirebaseMessagingToken(newValue);
        } else {
            entity.ReplaceFirebaseMessagingToken(newValue);
        }
    }

    public void RemoveFirebaseMessagingToken() {
        firebaseMessagingTokenEntity.Destroy();
    }

    public AppEntity gameInitializedEntity { get { return GetGroup(AppMatcher.GameInitialized).GetSingleEntity(); } }
    /// <summary>
    /// true creates a flag-only entity; false destroys it.
    /// </summary>
    public bool isGameInitialized {
        get { return gameInitializedEntity != null; }
        set {
            var entity = gameInitializedEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isGameInitialized = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public AppEntity gdprEntity { get { return GetGroup(AppMatcher.Gdpr).GetSingleEntity(); } }
    /// <summary>
    /// Throws when no Gdpr entity exists; check hasGdpr before reading the stored GdprConsent.
    /// </summary>
    public GdprComponent gdpr { get { return gdprEntity.gdpr; } }
    public bool hasGdpr { get { return gdprEntity != null; } }

    public AppEntity SetGdpr(GdprConsent newValue) {
        if (hasGdpr) {
            throw new Entitas.EntitasException("Could not set Gdpr!\n" + this + " already has an entity with GdprComponent!",
                "You should check if the context already has a gdprEntity before setting it or use context.ReplaceGdpr().");
        }
        var entity = CreateEntity();
        entity.AddGdpr(newValue);
        return entity;
    }

    /// <summary>
    /// Gives the GdprConsent value with or without an existing entity, unlike SetGdpr, which throws
    /// on an existing one.
    /// </summary>
    public void ReplaceGdpr(GdprConsent newValue) {
        var entity = gdprEntity;
        if (entity == null) {
            entity = SetGdpr(newValue);
        } else {
            entity.ReplaceGdpr(newValue);
        }
    }

    public void RemoveGdpr() {
        gdprEntity.Destroy();
    }

    public AppEntity languageEntity { get { return GetGroup(AppMatcher.Language).GetSingleEntity(); } }
    /// <summary>
    /// Reads the stored language string and fails when languageEntity is null.
    /// </summary>
    public LanguageComponent language { get { return languageEntity.language; } }
    public bool hasLanguage { get { return languageEntity != null; } }

    public AppEntity SetLanguage(string newValue) {
        if (hasLanguage) {
            throw new Entitas.EntitasException("Could not set Language!\n" + this + " already has an entity with LanguageComponent!",
                "You should check if the context already has a languageEntity before setting it or use context.ReplaceLanguage().");
        }
        var entity = CreateEntity();
        entity.AddLanguage(newValue);
        return entity;
    }

    /// <summary>
    /// Changing the language on an existing entity keeps that entity; only a missing entity leads
    /// to creation through SetLanguage.
    /// </summary>
    public void ReplaceLanguage(string newValue) {
        var entity = languageEntity;
        if (entity == null) {
            entity = SetLanguage(newValue);
        } else {
            entity.ReplaceLanguage(newValue);
        }
    }

    public void RemoveLanguage() {
        languageEntity.Destroy();
    }

    public AppEntity localizationEntity { get { return GetGroup(AppMatcher.Localization).GetSingleEntity(); } }
    /// <summary>
    /// Holds a Localization value on its own entity, apart from the language string.
    /// </summary>
    public LocalizationComponent localization { get { return localizationEntity.localization; } }
    public bool hasLocalization { get { return localizationEntity != null; } }

    public AppEntity SetLocalization(Localization newValue) {
        if (hasLocalization) {
            throw new Entitas.EntitasException("Could not set Localization!\n" + this + " already has an entity with LocalizationComponent!",
                "You should check if the context already has a localizationEntity before setting it or use context.ReplaceLocalization().");
        }
        var entity = CreateEntity();
        entity.AddLocalization(newValue);
        return entity;
    }

    public void ReplaceLocalization(Localization newValue) {
        var entity = localizationEntity;
        if (entity == null) {
            entity = SetLocalization(newValue);
        } else {
            entity.ReplaceLocalization(newValue);
        }
    }

    /// <summary>
    /// Destroys the localization entity. It must exist, or the call fails on the null lookup.
    /// </summary>
    public void RemoveLocalization() {
        localizationEntity.Destroy();
    }

    public AppEntity mainCameraEntity { get { return GetGroup(AppMatcher.MainCamera).GetSingleEntity(); } }
    /// <summary>
    /// Throws when no MainCameraView has been stored; test hasMainCamera first.
    /// </summary>
    public MainCameraComponent mainCamera { get { return mainCameraEntity.mainCamera; } }
    public bool hasMainCamera { get { return mainCameraEntity != null; } }

    public AppEntity SetMainCamera(MainCameraView newValue) {
        if (hasMainCamera) {
            throw new Entitas.EntitasException("Could not set MainCamera!\n" + this + " already has an entity with MainCameraComponent!",
                "You should check if the context already has a mainCameraEntity before setting it or use context.ReplaceMainCamera().");
        }
        var entity = CreateEntity();
        entity.AddMainCamera(newValue);
        return entity;
    }

    /// <summary>
    /// Swaps the stored MainCameraView when the entity exists, or creates it.
    /// </summary>
    public void ReplaceMainCamera(MainCameraView newValue) {
        var entity = mainCameraEntity;
        if (entity == null) {
            entity = SetMainCamera(newValue);
        } else {
            entity.ReplaceMainCamera(newValue);
        }
    }

    public void RemoveMainCamera() {
        mainCameraEntity.Destroy();
    }

    public AppEntity mainThreadDispatcherEntity { get { return GetGroup(AppMatcher.MainThreadDispatcher).GetSingleEntity(); } }
    /// <summary>
    /// Holds a DesperateDevs.Threading.Dispatcher on its own entity, read through this property.
    /// </summary>
    public MainThreadDispatcherComponent mainThreadDispatcher { get { return mainThreadDispatcherEntity.mainThreadDispatcher; } }
    public bool hasMainThreadDispatcher { get { return mainThreadDispatcherEntity != null; } }

    public AppEntity SetMainThreadDispatcher(DesperateDevs.Threading.Dispatcher newValue) {
        if (hasMainThreadDispatcher) {
            throw new Entitas.EntitasException("Could not set MainThreadDispatcher!\n" + this + " already has an entity with MainThreadDispatcherComponent!",
                "You should check if the context already has a mainThreadDispatcherEntity before setting it or use context.ReplaceMainThreadDispatcher().");
        }
        var entity = CreateEntity();
        entity.AddMainThreadDispatcher(newValue);
        return entity;
    }

    /// <summary>
    /// Creates the entity when it is missing, otherwise replaces the stored dispatcher on it.
    /// </summary>
    public void ReplaceMainThreadDispatcher(DesperateDevs.Threading.Dispatcher newValue) {
        var entity = mainThreadDispatcherEntity;
        if (entity == null) {
            entity = SetMainThreadDispatcher(newValue);
        } else {
            entity.ReplaceMainThreadDispatcher(newValue);
        }
    }

    public void RemoveMainThreadDispatcher() {
        mainThreadDispatcherEntity.Destroy();
    }

    public AppEntity purchasingEntity { get { return GetGroup(AppMatcher.Purchasing).GetSingleEntity(); } }
    /// <summary>
    /// true creates a flag-only entity; false destroys it. Assigning the current value is ignored.
    /// </summary>
    public bool isPurchasing {
        get { return purchasingEntity != null; }
        set {
            var entity = purchasingEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isPurchasing = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public AppEntity safeAreaEntity { get { return GetGroup(AppMatcher.SafeArea).GetSingleEntity(); } }
    public SafeAreaComponent safeArea { get { return safeAreaEntity.safeArea; } }
    public bool hasSafeArea { get { return safeAreaEntity != null; } }

    /// <summary>
    /// The order is top, bottom, left, right, and it is passed unchanged to AddSafeArea. For
    /// example, SetSafeArea(44, 34, 0, 0) stores 44 as top and 34 as bottom.
    /// </summary>
    public AppEntity SetSafeArea(int newTop, int newBottom, int newLeft, int newRight) {
        if (hasSafeArea) {
            throw new Entitas.EntitasException("Could not set SafeArea!\n" + this + " already has an entity with SafeAreaComponent!",
                "You should check if the context already has a safeAreaEntity before setting it or use context.ReplaceSafeArea().");
        }
        var entity = CreateEntity();
        entity.AddSafeArea(newTop, newBottom, newLeft, newRight);
        return entity;
    }

    /// <summary>
    /// Uses the same top, bottom, left, right order for both the create path and the replace path.
    /// </summary>
    public void ReplaceSafeArea(int newTop, int newBottom, int newLeft, int newRight) {
        var entity = safeAreaEntity;
        if (entity == null) {
            entity = SetSafeArea(newTop, newBottom, newLeft, newRight);
        } else {
            entity.ReplaceSafeArea(newTop, newBottom, newLeft, newRight);
        }
    }

    public void RemoveSafeArea() {
        safeAreaEntity.Destroy();
    }

    public AppEntity safeAreaFactorEntity { get { return GetGroup(AppMatcher.SafeAreaFactor).GetSingleEntity(); } }
    public SafeAreaFactorComponent safeAreaFactor { get { return safeAreaFactorEntity.safeAreaFactor; } }
    public bool hasSafeAreaFactor { get { return safeAreaFactorEntity != null; } }

    /// <summary>
    /// The three Vector2 values are forwarded in the given order (border screen size, border canvas
    /// size, required canvas size), so swapping arguments stores them under the wrong fields.
    /// </summary>
    public AppEntity SetSafeAreaFactor(UnityEngine.Vector2 newBorderScreenSize, UnityEngine.Vector2 newBorderCanvasSize, UnityEngine.Vector2 newRequiredCanvasSize) {
        if (hasSafeAreaFactor) {
            throw new Entitas.EntitasException("Could not set SafeAreaFactor!\n" + this + " already has an entity with SafeAreaFactorComponent!",
                "You should check if the context already has a safeAreaFactorEntity before setting it or use context.ReplaceSafeAreaFactor().");
        }
        var entity = CreateEntity();
        entity.AddSafeAreaFactor(newBorderScreenSize, newBorderCanvasSize, newRequiredCanvasSize);
        return entity;
    }

    /// <summary>
    /// Creates through SetSafeAreaFactor when missing, or replaces all three vectors on the
    /// existing entity.
    /// </summary>
    public void ReplaceSafeAreaFactor(UnityEngine.Vector2 newBorderScreenSize, UnityEngine.Vector2 newBorderCanvasSize, UnityEngine.Vector2 newRequiredCanvasSize) {
        var entity = safeAreaFactorEntity;
        if (entity == null) {
            entity = SetSafeAreaFactor(newBorderScreenSize, newBorderCanvasSize, newRequiredCanvasSize);
        } else {
            entity.ReplaceSafeAreaFactor(newBorderScreenSize, newBorderCanvasSize, newRequiredCanvasSize);
        }
    }

    public void RemoveSafeAreaFactor() {
        safeAreaFactorEntity.Destroy();
    }

    public AppEntity sessionStartEntity { get { return GetGroup(AppMatcher.SessionStart).GetSingleEntity(); } }
    public SessionStartComponent sessionStart { get { return sessionStartEntity.sessionStart; } }
    public bool hasSessionStart { get { return sessionStartEntity != null; } }

    /// <summary>
    /// A second Set throws; to change the stored DateTime later, use ReplaceSessionStart.
    /// </summary>
    public AppEntity SetSessionStart(System.DateTime newValue) {
        if (hasSessionStart) {
            throw new Entitas.EntitasException("Could not set SessionStart!\n" + this + " already has an entity with SessionStartComponent!",
                "You should check if the context already has a sessionStartEntity before setting it or use context.ReplaceSessionStart().");
        }
        var entity = CreateEntity();
        entity.AddSessionStart(newValue);
        return entity;
    }

    public void ReplaceSessionStart(System.DateTime newValue) {
        var entity = sessionStartEntity;
        if (entity == null) {
            entity = SetSessionStart(newValue);
        } else {
            entity.ReplaceSessionStart(newValue);
        }
    }

    /// <summary>
    /// Requires an existing entity; afterwards, hasSessionStart reads false.
    /// </summary>
    public void RemoveSessionStart() {
        sessionStartEntity.Destroy();
    }

    public AppEntity undoActionsEntity { get { return GetGroup(AppMatcher.UndoActions).GetSingleEntity(); } }
    /// <summary>
    /// Gives the component holding the list of actions, and throws when no UndoActions entity
    /// exists.
    /// </summary>
    public UndoActionsComponent undoActions { get { return undoActionsEntity.undoActions; } }
    public bool hasUndoActions { get { return undoActionsEntity != null; } }

    public AppEntity SetUndoActions(System.Collections.Generic.List<System.Action> newValue) {
        if (hasUndoActions) {
            throw new Entitas.EntitasException("Could not set UndoActions!\n" + this + " already has an entity with UndoActionsComponent!",
                "You should check if the context already has a undoActionsEntity before setting it or use context.ReplaceUndoActions().");
        }
        var entity = CreateEntity();
        entity.AddUndoActions(newValue);
        return entity;
    }

    /// <summary>
    /// With an existing entity, the new list replaces the stored one through ReplaceUndoActions.
    /// Otherwise, the list is added on a new entity.
    /// </summary>
    public void ReplaceUndoActions(System.Collections.Generic.List<System.Action> newValue) {
        var entity = undoActionsEntity;
        if (entity == null) {
            entity = SetUndoActions(newValue);
        } else {
            entity.ReplaceUndoActions(newValue);
        }
    }

    public void RemoveUndoActions() {
        undoActionsEntity.Destroy();
    }

    public AppEntity userAffectedByGdprEntity { get { return GetGroup(AppMatcher.UserAffectedByGdpr).GetSingleEntity(); } }
    /// <summary>
    /// A flag with no data: its truth is the existence of its entity.
    /// </summary>
    public bool isUserAffectedByGdpr {
        get { return userAffectedByGdprEntity != null; }
        set {
            var entity = userAffectedByGdprEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isUserAffectedByGdpr = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public AppEntity vibrationEnabledEntity { get { return GetGroup(AppMatcher.VibrationEnabled).GetSingleEntity(); } }
    /// <summary>
    /// Assigning false destroys the entity. Assigning true again afterwards creates a new entity
    /// rather than restoring the old one.
    /// </summary>
    public bool isVibrationEnabled {
        get { return vibrationEnabledEntity != null; }
        set {
            var entity = vibrationEnabledEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isVibrationEnabled = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
}
