public partial class AppContext {

    /// <summary>
    /// Finds the single entity matched by AppMatcher.AdsDisabled. The result is null when no entity
    /// matches, and the flag property below reads that as false.
    /// </summary>
    public AppEntity adsDisabledEntity { get { return GetGroup(AppMatcher.AdsDisabled).GetSingleEntity(); } }
    /// <summary>
    /// The flag is not a stored field. It is the presence of its own entity, so reading it is a
    /// group lookup and writing it creates or destroys an entity.
    /// </summary>
    public bool areAdsDisabled {
        get { return adsDisabledEntity != null; }
        set {
            var entity = adsDisabledEntity;
            // Acts only when the requested value differs from the current state. For example,
            // assigning true while the entity already exists changes nothing, so no second entity
            // is made.
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().areAdsDisabled = true;
                } else {
                    // Destroys the whole entity rather than only the flag, so any other component
                    // placed on that entity is lost as well.
                    entity.Destroy();
                }
            }
        }
    }

    public AppEntity interstitialsSeenEntity { get { return GetGroup(AppMatcher.InterstitialsSeen).GetSingleEntity(); } }
    /// <summary>
    /// Reads the entity without a null check, so this throws when no entity exists; test
    /// hasInterstitialsSeen first.
    /// </summary>
    public InterstitialsSeenComponent interstitialsSeen { get { return interstitialsSeenEntity.interstitialsSeen; } }
    public bool hasInterstitialsSeen { get { return interstitialsSeenEntity != null; } }

    public AppEntity SetInterstitialsSeen(int newValue) {
        if (hasInterstitialsSeen) {
            // Set is strict. A second call while the entity exists throws here instead of
            // overwriting, which keeps the lookup matching one entity.
            throw new Entitas.EntitasException("Could not set InterstitialsSeen!\n" + this + " already has an entity with InterstitialsSeenComponent!",
                "You should check if the context already has a interstitialsSeenEntity before setting it or use context.ReplaceInterstitialsSeen().");
        }
        var entity = CreateEntity();
        entity.AddInterstitialsSeen(newValue);
        return entity;
    }

    /// <summary>
    /// Creates the entity through SetInterstitialsSeen when it is absent, or swaps the component on
    /// the existing one, so callers need not check first.
    /// </summary>
    public void ReplaceInterstitialsSeen(int newValue) {
        var entity = interstitialsSeenEntity;
        if (entity == null) {
            entity = SetInterstitialsSeen(newValue);
        } else {
            entity.ReplaceInterstitialsSeen(newValue);
        }
    }

    public void RemoveInterstitialsSeen() {
        // Precondition: the entity must exist. With none, the lookup is null and this call fails.
        interstitialsSeenEntity.Destroy();
    }

    public AppEntity lastInterstitialEntity { get { return GetGroup(AppMatcher.LastInterstitial).GetSingleEntity(); } }
    public LastInterstitialComponent lastInterstitial { get { return lastInterstitialEntity.lastInterstitial; } }
    public bool hasLastInterstitial { get { return lastInterstitialEntity != null; } }

    /// <summary>
    /// Follows the same Set, Replace and Remove rules as the interstitial count, but stores a
    /// DateTime instead of an int.
    /// </summary>
    public AppEntity SetLastInterstitial(System.DateTime newValue) {
        if (hasLastInterstitial) {
            throw new Entitas.EntitasException("Could not set LastInterstitial!\n" + this + " already has an entity with LastInterstitialComponent!",
                "You should check if the context already has a lastInterstitialEntity before setting it or use context.ReplaceLastInterstitial().");
        }
        var entity = CreateEntity();
        entity.AddLastInterstitial(newValue);
        return entity;
    }

    public void ReplaceLastInterstitial(System.DateTime newValue) {
        var entity = lastInterstitialEntity;
        if (entity == null) {
            entity = SetLastInterstitial(newValue);
        } else {
            entity.ReplaceLastInterstitial(newValue);
        }
    }

    public void RemoveLastInterstitial() {
        lastInterstitialEntity.Destroy();
    }

    /// <summary>
    /// Same rule as areAdsDisabled: true creates an entity that carries only this flag, and false
    /// destroys it.
    /// </summary>
    public AppEntity rewardedVideoAvailableEntity { get { return GetGroup(AppMatcher.RewardedVideoAvailable).GetSingleEntity(); } }
    public bool isRewardedVideoAvailable {
        get { return rewardedVideoAvailableEntity != null; }
        set {
            var entity = rewardedVideoAvailableEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isRewardedVideoAvailable = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public AppEntity showingAdEntity { get { return GetGroup(AppMatcher.ShowingAd).GetSingleEntity(); } }
    public bool isShowingAd {
        get { return showingAdEntity != null; }
        set {
            var entity = showingAdEntity;
            // Assigning false when no entity exists does nothing, because false equals the current
            // state (entity != null is false).
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isShowingAd = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public AppEntity skippedInterstitialEntity { get { return GetGroup(AppMatcher.SkippedInterstitial).GetSingleEntity(); } }
    /// <summary>
    /// Throws when nothing was set, like the other component getters here; check
    /// hasSkippedInterstitial first.
    /// </summary>
    public SkippedInterstitialComponent skippedInterstitial { get { return skippedInterstitialEntity.skippedInterstitial; } }
    public bool hasSkippedInterstitial { get { return skippedInterstitialEntity != null; } }

    public AppEntity SetSkippedInterstitial(int newValue) {
        if (hasSkippedInterstitial) {
            throw new Entitas.EntitasException("Could not set SkippedInterstitial!\n" + this + " already has an entity with SkippedInterstitialComponent!",
                "You should check if the context already has a skippedInterstitialEntity before setting it or use context.ReplaceSkippedInterstitial().");
        }
        var entity = CreateEntity();
        entity.AddSkippedInterstitial(newValue);
        return entity;
    }

    /// <summary>
    /// Replace works whether or not the entity exists, while Set throws on an existing entity and
    /// Remove fails on a missing one.
    /// </summary>
    public void ReplaceSkippedInterstitial(int newValue) {
        var entity = skippedInterstitialEntity;
        if (entity == null) {
            entity = SetSkippedInterstitial(newValue);
        } else {
            entity.ReplaceSkippedInterstitial(newValue);
        }
    }

    public void RemoveSkippedInterstitial() {
        skippedInterstitialEntity.Destroy();
    }
}
