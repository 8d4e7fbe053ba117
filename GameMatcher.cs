/// <summary>
/// Supplies Entitas matchers over GameEntity, one per component index in GameComponentsLookup, each
/// requiring only that one component. Each property builds its matcher on the first read. It then
/// attaches the lookup's component-name table so the matcher prints readable names, and stores the
/// matcher in a static field that every later read returns unchanged. The four static AllOf and
/// AnyOf methods at the end pass straight through to Entitas.Matcher&lt;GameEntity&gt; and build a
/// new matcher on every call, so callers can combine several components. Entitas contexts use
/// matchers like these to decide which entities belong to a group.
/// </summary>
public sealed class GameMatcher {

    /// <summary>
    /// Backing store for the cached matchers, one static field per property below. Each field stays
    /// null until its property is first read. After that it holds that single instance for every
    /// caller, and nothing in this class clears it again.
    /// </summary>
    static Entitas.IMatcher<GameEntity> _matcherAnyCurrentLevelLayerListener;
    static Entitas.IMatcher<GameEntity> _matcherAnyCurrentLevelListener;
    static Entitas.IMatcher<GameEntity> _matcherAnyCurrentLevelRemovedListener;
    static Entitas.IMatcher<GameEntity> _matcherAnyGeometryListener;
    static Entitas.IMatcher<GameEntity> _matcherAnyHitListener;
    static Entitas.IMatcher<GameEntity> _matcherAnyLevelCompleteListener;
    static Entitas.IMatcher<GameEntity> _matcherAnyLevelCompleteRemovedListener;
    static Entitas.IMatcher<GameEntity> _matcherAnyLevelEditorModeListener;
    static Entitas.IMatcher<GameEntity> _matcherAnyLevelEditorModeRemovedListener;
    static Entitas.IMatcher<GameEntity> _matcherAnyLevelFailedListener;
    static Entitas.IMatcher<GameEntity> _matcherAnyLevelFailedRemovedListener;
	static Entitas.IMatcher<GameEntity> _matcherAnyLevelLayersListener;
	static Entitas.IMatcher<GameEntity> _matcherAnyPendingGeometryAnimationListener;
	static Entitas.IMatcher<GameEntity> _matcherAnyPendingGeometryAnimationRemovedListener;
	static Entitas.IMatcher<GameEntity> _matcherAnyRemainingShotsListener;
	static Entitas.IMatcher<GameEntity> _matcherAnySelectedColorIndexListener;
	static Entitas.IMatcher<GameEntity> _matcherAnyShootTargetListener;
	static Entitas.IMatcher<GameEntity> _matcherAnyTutorialStageListener;
	static Entitas.IMatcher<GameEntity> _matcherAnyTutorialStageRemovedListener;
    static Entitas.IMatcher<GameEntity> _matcherAppCanvas;
    static Entitas.IMatcher<GameEntity> _matcherAsset;
    static Entitas.IMatcher<GameEntity> _matcherColorIndex;
    static Entitas.IMatcher<GameEntity> _matcherColorIndexListener;
    static Entitas.IMatcher<GameEntity> _matcherColorSelector;
    static Entitas.IMatcher<GameEntity> _matcherContinue;
    static Entitas.IMatcher<GameEntity> _matcherCurrentLevel;
    static Entitas.IMatcher<GameEntity> _matcherCurrentLevelLayer;
    static Entitas.IMatcher<GameEntity> _matcherDestroyed;
    static Entitas.IMatcher<GameEntity> _matcherGameCanvas;
    static Entitas.IMatcher<GameEntity> _matcherGameDestroyedListener;
    static Entitas.IMatcher<GameEntity> _matcherGeometry;
    static Entitas.IMatcher<GameEntity> _matcherGeometryListener;
    static Entitas.IMatcher<GameEntity> _matcherHit;
    static Entitas.IMatcher<GameEntity> _matcherInputBlocked;
    static Entitas.IMatcher<GameEntity> _matcherLevelComplete;
    static Entitas.IMatcher<GameEntity> _matcherLevelEditorMode;
    static Entitas.IMatcher<GameEntity> _matcherLevelFailed;
    static Entitas.IMatcher<GameEntity> _matcherLevelLayers;
    static Entitas.IMatcher<GameEntity> _matcherModalCategory;
    static Entitas.IMatcher<GameEntity> _matcherModal;
    static Entitas.IMatcher<GameEntity> _matcherModalState;
    static Entitas.IMatcher<GameEntity> _matcherNextPiece;
    static Entitas.IMatcher<GameEntity> _matcherObjectPool;
    static Entitas.IMatcher<GameEntity> _matcherParent;
	static Entitas.IMatcher<GameEntity> _matcherPendingColorAnimation;
	static Entitas.IMatcher<GameEntity> _matcherPendingGeometryAnimation;
    static Entitas.IMatcher<GameEntity> _matcherPieceColors;
    static Entitas.IMatcher<GameEntity> _matcherPooled;
    static Entitas.IMatcher<GameEntity> _matcherPosition3;
    static Entitas.IMatcher<GameEntity> _matcherPosition3Listener;
    static Entitas.IMatcher<GameEntity> _matcherRemainingShots;
    static Entitas.IMatcher<GameEntity> _matcherRotation;
    static Entitas.IMatcher<GameEntity> _matcherRotationListener;
    static Entitas.IMatcher<GameEntity> _matcherSelectedColorIndex;
    static Entitas.IMatcher<GameEntity> _matcherShootTarget;
    static Entitas.IMatcher<GameEntity> _matcherTopModal;
    static Entitas.IMatcher<GameEntity> _matcherTopModalListener;
    static Entitas.IMatcher<GameEntity> _matcherTopModalRemovedListener;
    static Entitas.IMatcher<GameEntity> _matcherTutorialStage;
    static Entitas.IMatcher<GameEntity> _matcherView;

    /// <summary>
    /// Every property in this class uses this getter pattern. The first read builds the matcher,
    /// and each later read returns the same reference, so two reads compared with ReferenceEquals
    /// give true. Only one component index goes in, so any entity holding the
    /// AnyCurrentLevelLayerListener component matches, whatever else it holds.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AnyCurrentLevelLayerListener {
        get {
            // The null test is the only guard. Building happens once per field, and nothing is
            // allocated on later reads, which keeps repeated per-frame lookups cheap.
            if (_matcherAnyCurrentLevelLayerListener == null) {
                // Entitas.Matcher<GameEntity>.AllOf returns the IAllOfMatcher interface, which has
                // no setter for componentNames. The cast to the concrete Matcher type is what
                // makes the next line possible. With a single index the rule is simple: an entity
                // holding this component matches, and an entity without it does not, regardless of
                // its other components.
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyCurrentLevelLayerListener);
                // componentNames is the lookup's name table, indexed by component index. Entitas
                // reads it when the matcher is turned into a string, so debug output shows
                // component names instead of bare numbers. It plays no part in which entities
                // match; that depends only on the index.
                matcher.componentNames = GameComponentsLookup.componentNames;
                // The field is assigned only after the names are set, so the cached matcher
                // already carries them on the very first read.
                _matcherAnyCurrentLevelLayerListener = matcher;
            }

            return _matcherAnyCurrentLevelLayerListener;
        }
    }

    /// <summary>
    /// This matcher and AnyCurrentLevelLayerListener above use different lookup indices. An entity
    /// holding just one of those two components matches only the matcher for that one.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AnyCurrentLevelListener {
        get {
            if (_matcherAnyCurrentLevelListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyCurrentLevelListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyCurrentLevelListener = matcher;
            }

            return _matcherAnyCurrentLevelListener;
        }
    }

    /// <summary>
    /// The Removed listener has its own index, separate from AnyCurrentLevelListener. An entity
    /// with both components matches both matchers; an entity with only this one matches only this
    /// matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AnyCurrentLevelRemovedListener {
        get {
            if (_matcherAnyCurrentLevelRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyCurrentLevelRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyCurrentLevelRemovedListener = matcher;
            }

            return _matcherAnyCurrentLevelRemovedListener;
        }
    }

    /// <summary>
    /// Selects on the AnyGeometryListener index, not on Geometry. An entity that holds Geometry but
    /// no listener component is not picked up here; it is found through the Geometry property
    /// further down.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AnyGeometryListener {
        get {
            if (_matcherAnyGeometryListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyGeometryListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyGeometryListener = matcher;
            }

            return _matcherAnyGeometryListener;
        }
    }

    /// <summary>
    /// AnyHitListener selects holders of this listener component, while the Hit property selects
    /// holders of Hit. To require both, use GameMatcher.AllOf(GameMatcher.AnyHitListener,
    /// GameMatcher.Hit) at the end of the class, which returns a new two-index matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AnyHitListener {
        get {
            if (_matcherAnyHitListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyHitListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyHitListener = matcher;
            }

            return _matcherAnyHitListener;
        }
    }

    /// <summary>
    /// The property is typed IMatcher, which offers no way to add AnyOf or NoneOf terms to the
    /// shared instance. Extra conditions therefore go through the AllOf and AnyOf methods below,
    /// whose results are separate objects.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AnyLevelCompleteListener {
        get {
            if (_matcherAnyLevelCompleteListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyLevelCompleteListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyLevelCompleteListener = matcher;
            }

            return _matcherAnyLevelCompleteListener;
        }
    }

    /// <summary>
    /// An entity may match this matcher and AnyLevelCompleteListener at the same time. The two
    /// fields are filled independently, so reading one never builds the other.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AnyLevelCompleteRemovedListener {
        get {
            if (_matcherAnyLevelCompleteRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyLevelCompleteRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyLevelCompleteRemovedListener = matcher;
            }

            return _matcherAnyLevelCompleteRemovedListener;
        }
    }

    /// <summary>
    /// Only the first read allocates anything. Every read after that returns the stored matcher and
    /// performs nothing but the null test.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AnyLevelEditorModeListener {
        get {
            if (_matcherAnyLevelEditorModeListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyLevelEditorModeListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyLevelEditorModeListener = matcher;
            }

            return _matcherAnyLevelEditorModeListener;
        }
    }

    /// <summary>
    /// This Removed variant is keyed to its own index. Adding or removing
    /// AnyLevelEditorModeListener on an entity does not change whether the entity matches this
    /// matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AnyLevelEditorModeRemovedListener {
        get {
            if (_matcherAnyLevelEditorModeRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyLevelEditorModeRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyLevelEditorModeRemovedListener = matcher;
            }

            return _matcherAnyLevelEditorModeRemovedListener;
        }
    }

    /// <summary>
    /// Because this matcher is built from one index, its index list holds exactly one entry. That
    /// single-index shape is what the AllOf and AnyOf overloads that take matchers expect from each
    /// argument.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AnyLevelFailedListener {
        get {
            if (_matcherAnyLevelFailedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyLevelFailedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyLevelFailedListener = matcher;
            }

            return _matcherAnyLevelFailedListener;
        }
    }

    /// <summary>
    /// This matches independently of the LevelFailed component itself. An entity holding
    /// LevelFailed but not this component is not selected.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AnyLevelFailedRemovedListener {
        get {
            if (_matcherAnyLevelFailedRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyLevelFailedRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyLevelFailedRemovedListener = matcher;
            }

            return _matcherAnyLevelFailedRemovedListener;
        }
    }

    /// <summary>
    /// The layer-related properties (this one, AnyCurrentLevelLayerListener, CurrentLevelLayer and
    /// LevelLayers) each select on their own index only. Matching one of them says nothing about
    /// the others.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AnyLevelLayersListener {
        get {
            if (_matcherAnyLevelLayersListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyLevelLayersListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyLevelLayersListener = matcher;
            }

            return _matcherAnyLevelLayersListener;
        }
    }

    /// <summary>
    /// The matcher keeps the name-array reference it read at its first build. Later reads of this
    /// property do not refresh it from GameComponentsLookup.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AnyPendingGeometryAnimationListener {
        get {
            if (_matcherAnyPendingGeometryAnimationListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyPendingGeometryAnimationListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyPendingGeometryAnimationListener = matcher;
            }

            return _matcherAnyPendingGeometryAnimationListener;
        }
    }

    /// <summary>
    /// Checks on PendingGeometryAnimation itself go through the PendingGeometryAnimation property.
    /// This matcher selects only entities that hold the removed-listener component.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AnyPendingGeometryAnimationRemovedListener {
        get {
            if (_matcherAnyPendingGeometryAnimationRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyPendingGeometryAnimationRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyPendingGeometryAnimationRemovedListener = matcher;
            }

            return _matcherAnyPendingGeometryAnimationRemovedListener;
        }
    }

    /// <summary>
    /// Entitas matchers compare equal by their index sets. A separately built
    /// AllOf(GameComponentsLookup.AnyRemainingShotsListener) would therefore equal this cached one
    /// when used as a dictionary key, even though it is a different object.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AnyRemainingShotsListener {
        get {
            if (_matcherAnyRemainingShotsListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyRemainingShotsListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyRemainingShotsListener = matcher;
            }

            return _matcherAnyRemainingShotsListener;
        }
    }

    /// <summary>
    /// Selects by AnySelectedColorIndexListener only. SelectedColorIndex and ColorIndex below are
    /// separate indices, so an entity holding only ColorIndex matches neither this matcher nor
    /// SelectedColorIndex.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AnySelectedColorIndexListener {
        get {
            if (_matcherAnySelectedColorIndexListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnySelectedColorIndexListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnySelectedColorIndexListener = matcher;
            }

            return _matcherAnySelectedColorIndexListener;
        }
    }

    /// <summary>
    /// Entities holding ShootTarget are matched through the ShootTarget property. This matcher
    /// requires the listener component instead.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AnyShootTargetListener {
        get {
            if (_matcherAnyShootTargetListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyShootTargetListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyShootTargetListener = matcher;
            }

            return _matcherAnyShootTargetListener;
        }
    }

    /// <summary>
    /// TutorialStage and its two listener forms each have their own cached field. Reading any one
    /// of them leaves the other two null until they are read.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AnyTutorialStageListener {
        get {
            if (_matcherAnyTutorialStageListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyTutorialStageListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyTutorialStageListener = matcher;
            }

            return _matcherAnyTutorialStageListener;
        }
    }

    /// <summary>
    /// An entity holding both tutorial listener components matches this matcher and
    /// AnyTutorialStageListener alike. Neither matcher excludes the other.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AnyTutorialStageRemovedListener {
        get {
            if (_matcherAnyTutorialStageRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyTutorialStageRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyTutorialStageRemovedListener = matcher;
            }

            return _matcherAnyTutorialStageRemovedListener;
        }
    }

    /// <summary>
    /// The properties from here on select ordinary components rather than listener components. The
    /// getter steps are identical, so any change to the build pattern needs to be made in each
    /// property in the same way.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AppCanvas {
        get {
            if (_matcherAppCanvas == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AppCanvas);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAppCanvas = matcher;
            }

            return _matcherAppCanvas;
        }
    }

    /// <summary>
    /// Matches entities holding Asset, with no condition on the component's field values. Matching
    /// looks only at whether the component is present.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Asset {
        get {
            if (_matcherAsset == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Asset);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAsset = matcher;
            }

            return _matcherAsset;
        }
    }

    /// <summary>
    /// ColorIndex and ColorIndexListener are separate indices. To require both, call
    /// GameMatcher.AllOf(GameMatcher.ColorIndex, GameMatcher.ColorIndexListener), which returns a
    /// fresh matcher holding two indices.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ColorIndex {
        get {
            if (_matcherColorIndex == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ColorIndex);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherColorIndex = matcher;
            }

            return _matcherColorIndex;
        }
    }

    public static Entitas.IMatcher<GameEntity> ColorIndexListener {
        get {
            if (_matcherColorIndexListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ColorIndexListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherColorIndexListener = matcher;
            }

            return _matcherColorIndexListener;
        }
    }

    /// <summary>
    /// A single-index matcher for ColorSelector. It matches whether or not the entity also holds
    /// ColorIndex or SelectedColorIndex.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ColorSelector {
        get {
            if (_matcherColorSelector == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ColorSelector);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherColorSelector = matcher;
            }

            return _matcherColorSelector;
        }
    }

    /// <summary>
    /// The property name Continue only differs from the C# keyword continue by its capital letter,
    /// so it needs no escaping with @.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Continue {
        get {
            if (_matcherContinue == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Continue);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherContinue = matcher;
            }

            return _matcherContinue;
        }
    }

    /// <summary>
    /// The matcher sets no limit on how many entities may match. If several entities hold
    /// CurrentLevel, a group built from it contains every one of them.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CurrentLevel {
        get {
            if (_matcherCurrentLevel == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CurrentLevel);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCurrentLevel = matcher;
            }

            return _matcherCurrentLevel;
        }
    }

    public static Entitas.IMatcher<GameEntity> CurrentLevelLayer {
        get {
            if (_matcherCurrentLevelLayer == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CurrentLevelLayer);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCurrentLevelLayer = matcher;
            }

            return _matcherCurrentLevelLayer;
        }
    }

    /// <summary>
    /// GameDestroyedListener below uses its own index. This matcher therefore selects on Destroyed
    /// alone and ignores whether a listener component is attached.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Destroyed);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    /// <summary>
    /// GameCanvas and AppCanvas use separate indices. An entity holding only AppCanvas is not
    /// selected here.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GameCanvas {
        get {
            if (_matcherGameCanvas == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameCanvas);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameCanvas = matcher;
            }

            return _matcherGameCanvas;
        }
    }

    /// <summary>
    /// The name's stem differs from Destroyed, but the matcher only tests the GameDestroyedListener
    /// index. An entity holding Destroyed without this component does not match.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GameDestroyedListener {
        get {
            if (_matcherGameDestroyedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameDestroyedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameDestroyedListener = matcher;
            }

            return _matcherGameDestroyedListener;
        }
    }

    /// <summary>
    /// Matches holders of Geometry whether or not they also carry GeometryListener or
    /// PendingGeometryAnimation. Each of those has its own matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Geometry {
        get {
            if (_matcherGeometry == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Geometry);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGeometry = matcher;
            }

            return _matcherGeometry;
        }
    }

    /// <summary>
    /// Pairs with Geometry above. GameMatcher.AllOf(GameMatcher.Geometry,
    /// GameMatcher.GeometryListener) selects only entities that hold both.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GeometryListener {
        get {
            if (_matcherGeometryListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GeometryListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGeometryListener = matcher;
            }

            return _matcherGeometryListener;
        }
    }

    /// <summary>
    /// Tests the Hit index only. AnyHitListener above is a different index and does not affect this
    /// match.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Hit {
        get {
            if (_matcherHit == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Hit);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherHit = matcher;
            }

            return _matcherHit;
        }
    }

    /// <summary>
    /// Matches whenever InputBlocked is present. Passing this and another matcher to AnyOf selects
    /// entities that hold either one, e.g. an entity with InputBlocked only still matches.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> InputBlocked {
        get {
            if (_matcherInputBlocked == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.InputBlocked);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherInputBlocked = matcher;
            }

            return _matcherInputBlocked;
        }
    }

    /// <summary>
    /// Separate from LevelFailed below. An entity holding both components matches both matchers,
    /// since neither matcher excludes the other.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LevelComplete {
        get {
            if (_matcherLevelComplete == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.LevelComplete);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLevelComplete = matcher;
            }

            return _matcherLevelComplete;
        }
    }

    /// <summary>
    /// Selects on LevelEditorMode alone. The Any listener matchers for this component,
    /// AnyLevelEditorModeListener and AnyLevelEditorModeRemovedListener, are separate and do not
    /// affect this match.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LevelEditorMode {
        get {
            if (_matcherLevelEditorMode == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.LevelEditorMode);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLevelEditorMode = matcher;
            }

            return _matcherLevelEditorMode;
        }
    }

    /// <summary>
    /// Same single-index rule as LevelComplete: LevelFailed present means a match, and absent means
    /// no match.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LevelFailed {
        get {
            if (_matcherLevelFailed == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.LevelFailed);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLevelFailed = matcher;
            }

            return _matcherLevelFailed;
        }
    }

    /// <summary>
    /// LevelLayers is a different index from CurrentLevelLayer. Holding one of them does not make
    /// an entity match the other's matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LevelLayers {
        get {
            if (_matcherLevelLayers == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.LevelLayers);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLevelLayers = matcher;
            }

            return _matcherLevelLayers;
        }
    }

    /// <summary>
    /// ModalCategory, Modal, ModalState and TopModal are four separate indices. An entity holding
    /// Modal but not ModalCategory is selected only by the Modal matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ModalCategory {
        get {
            if (_matcherModalCategory == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ModalCategory);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherModalCategory = matcher;
            }

            return _matcherModalCategory;
        }
    }

    /// <summary>
    /// Matches holders of Modal without checking ModalState or ModalCategory. To require Modal
    /// together with another modal component, combine them through AllOf.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Modal {
        get {
            if (_matcherModal == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Modal);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherModal = matcher;
            }

            return _matcherModal;
        }
    }

    /// <summary>
    /// Tests ModalState alone. Combining it with Modal through AllOf yields a matcher requiring
    /// both components.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ModalState {
        get {
            if (_matcherModalState == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ModalState);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherModalState = matcher;
            }

            return _matcherModalState;
        }
    }

    /// <summary>
    /// A single-index matcher for NextPiece. It makes no check on PieceColors, which has its own
    /// matcher below.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> NextPiece {
        get {
            if (_matcherNextPiece == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.NextPiece);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherNextPiece = matcher;
            }

            return _matcherNextPiece;
        }
    }

    /// <summary>
    /// ObjectPool and Pooled are distinct indices. An entity holding Pooled only is selected by the
    /// Pooled property, not by this one.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ObjectPool {
        get {
            if (_matcherObjectPool == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ObjectPool);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherObjectPool = matcher;
            }

            return _matcherObjectPool;
        }
    }

    /// <summary>
    /// Matches any entity holding Parent, without looking at what the component's fields refer to.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Parent {
        get {
            if (_matcherParent == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Parent);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherParent = matcher;
            }

            return _matcherParent;
        }
    }

    /// <summary>
    /// PendingColorAnimation and PendingGeometryAnimation use different indices. An entity with
    /// only one of them matches only that one's matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> PendingColorAnimation {
        get {
            if (_matcherPendingColorAnimation == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.PendingColorAnimation);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPendingColorAnimation = matcher;
            }

            return _matcherPendingColorAnimation;
        }
    }

    /// <summary>
    /// Selects holders of PendingGeometryAnimation. The Any listener matchers above select holders
    /// of their own listener components instead.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> PendingGeometryAnimation {
        get {
            if (_matcherPendingGeometryAnimation == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.PendingGeometryAnimation);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPendingGeometryAnimation = matcher;
            }

            return _matcherPendingGeometryAnimation;
        }
    }

    /// <summary>
    /// Tests presence of PieceColors only. The component's contents, whatever they hold, play no
    /// part in the match.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> PieceColors {
        get {
            if (_matcherPieceColors == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.PieceColors);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPieceColors = matcher;
            }

            return _matcherPieceColors;
        }
    }

    /// <summary>
    /// Selects on Pooled alone. To find entities holding both pool-related components, use
    /// GameMatcher.AllOf(GameMatcher.ObjectPool, GameMatcher.Pooled).
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Pooled {
        get {
            if (_matcherPooled == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Pooled);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPooled = matcher;
            }

            return _matcherPooled;
        }
    }

    /// <summary>
    /// Position3 and Position3Listener are separate indices. AllOf(GameMatcher.Position3,
    /// GameMatcher.Position3Listener) selects only entities that hold both.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Position3 {
        get {
            if (_matcherPosition3 == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Position3);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPosition3 = matcher;
            }

            return _matcherPosition3;
        }
    }

    /// <summary>
    /// Holders of Position3Listener match whether or not they also hold Position3.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Position3Listener {
        get {
            if (_matcherPosition3Listener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Position3Listener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPosition3Listener = matcher;
            }

            return _matcherPosition3Listener;
        }
    }

    /// <summary>
    /// Matches any entity holding RemainingShots. The AnyRemainingShotsListener matcher above tests
    /// a different index.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> RemainingShots {
        get {
            if (_matcherRemainingShots == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.RemainingShots);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherRemainingShots = matcher;
            }

            return _matcherRemainingShots;
        }
    }

    /// <summary>
    /// Rotation and RotationListener follow the same split as Position3 and Position3Listener: each
    /// matcher tests exactly one index.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Rotation {
        get {
            if (_matcherRotation == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Rotation);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherRotation = matcher;
            }

            return _matcherRotation;
        }
    }

    /// <summary>
    /// Selects holders of RotationListener. It does not require Rotation to be present.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> RotationListener {
        get {
            if (_matcherRotationListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.RotationListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherRotationListener = matcher;
            }

            return _matcherRotationListener;
        }
    }

    /// <summary>
    /// Selects on SelectedColorIndex only. ColorIndex is a different index and is matched by its
    /// own property.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> SelectedColorIndex {
        get {
            if (_matcherSelectedColorIndex == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.SelectedColorIndex);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSelectedColorIndex = matcher;
            }

            return _matcherSelectedColorIndex;
        }
    }

    /// <summary>
    /// A single-index matcher for ShootTarget. AnyShootTargetListener above is separate from it.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShootTarget {
        get {
            if (_matcherShootTarget == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShootTarget);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShootTarget = matcher;
            }

            return _matcherShootTarget;
        }
    }

    /// <summary>
    /// TopModal is its own index, apart from Modal. An entity holding Modal without TopModal is not
    /// selected here.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TopModal {
        get {
            if (_matcherTopModal == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.TopModal);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTopModal = matcher;
            }

            return _matcherTopModal;
        }
    }

    /// <summary>
    /// TopModalListener and TopModalRemovedListener below each test their own index. An entity may
    /// match both at once.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TopModalListener {
        get {
            if (_matcherTopModalListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.TopModalListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTopModalListener = matcher;
            }

            return _matcherTopModalListener;
        }
    }

    /// <summary>
    /// Like the other Removed listeners, this one is matched independently of the plain listener
    /// and of TopModal itself.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TopModalRemovedListener {
        get {
            if (_matcherTopModalRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.TopModalRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTopModalRemovedListener = matcher;
            }

            return _matcherTopModalRemovedListener;
        }
    }

    /// <summary>
    /// Selects holders of TutorialStage. The two Any listener matchers above test different
    /// indices.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TutorialStage {
        get {
            if (_matcherTutorialStage == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.TutorialStage);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTutorialStage = matcher;
            }

            return _matcherTutorialStage;
        }
    }

    /// <summary>
    /// The last cached matcher in the class. Like all the others, it is built on first read and
    /// holds exactly one index.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> View {
        get {
            if (_matcherView == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.View);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherView = matcher;
            }

            return _matcherView;
        }
    }

    /// <summary>
    /// Builds a new matcher on every call from raw lookup indices. Unlike the cached properties it
    /// attaches no component names, so its string form shows numbers. Entitas drops duplicate
    /// indices, so AllOf(i, i) and AllOf(i) compare equal. The returned IAllOfMatcher can be
    /// narrowed further with AnyOf or NoneOf.
    /// </summary>
    public static Entitas.IAllOfMatcher<GameEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<GameEntity>.AllOf(indices);
    }

    /// <summary>
    /// Merges the single index of each given matcher into one AllOf matcher. For example,
    /// AllOf(GameMatcher.Position3, GameMatcher.View) requires both components. Entitas throws a
    /// MatcherException when a passed matcher holds more than one index, so pass only
    /// single-component matchers such as this class's properties. The component names are copied
    /// from the first matcher that has them.
    /// </summary>
    public static Entitas.IAllOfMatcher<GameEntity> AllOf(params Entitas.IMatcher<GameEntity>[] matchers) {
        return Entitas.Matcher<GameEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Selects entities holding at least one of the given indices. For example,
    /// AnyOf(GameComponentsLookup.Hit, GameComponentsLookup.Destroyed) picks an entity with only
    /// Hit as well as one with only Destroyed. The matcher is built fresh on each call and carries
    /// no component names.
    /// </summary>
    public static Entitas.IAnyOfMatcher<GameEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<GameEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Takes the same single-index rule as the AllOf overload that accepts matchers, merging one
    /// index from each argument into an AnyOf matcher. Passing this class's cached properties keeps
    /// their component names on the result.
    /// </summary>
    public static Entitas.IAnyOfMatcher<GameEntity> AnyOf(params Entitas.IMatcher<GameEntity>[] matchers) {
        return Entitas.Matcher<GameEntity>.AnyOf(matchers);
    }
}
