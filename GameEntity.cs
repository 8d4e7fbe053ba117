/*
 * Stores game state, view links and listener lists on an Entitas entity, one component slot per
 * kind, with each slot index taken from GameComponentsLookup. Data slots have Add methods, which
 * Entitas rejects when the slot is already filled, and often Replace methods, which overwrite or
 * fill. Listener slots keep a list that Add methods append to and then re-store through Replace,
 * so each new listener is announced. Marker slots are bool properties that attach a pooled or
 * shared instance when set and remove it when cleared. Every reader casts GetComponent, which
 * fails on an empty slot.
 */
using System.Collections.Generic;
using Entitas;

/// <summary>
/// Entity type for the game context. Each accessor reads or writes a component slot by its index in
/// GameComponentsLookup.
/// </summary>
public sealed class GameEntity : Entity {

    /// <summary>
    /// Listener list for the current level layer. Like every listener slot here, the stored list is
    /// handed on from one component to the next rather than rebuilt.
    /// </summary>
    public AnyCurrentLevelLayerListenerComponent anyCurrentLevelLayerListener { get { return (AnyCurrentLevelLayerListenerComponent)GetComponent(GameComponentsLookup.AnyCurrentLevelLayerListener); } }
    public bool hasAnyCurrentLevelLayerListener { get { return HasComponent(GameComponentsLookup.AnyCurrentLevelLayerListener); } }

    /// <summary>
    /// Attaches a fresh component holding exactly the list given, filling the slot if it is empty.
    /// The caller's list becomes the stored one, so later edits the caller makes to it appear on
    /// the entity without another replace, but those edits are not announced.
    /// </summary>
    public void ReplaceAnyCurrentLevelLayerListener(List<IAnyCurrentLevelLayerListener> newValue) {
        var index = GameComponentsLookup.AnyCurrentLevelLayerListener;
        // The cast relies on CreateComponent producing an instance of the type passed in, either
        // new or popped from the slot's pool. value is set here because a popped instance still
        // holds whatever it carried before.
        AnyCurrentLevelLayerListenerComponent component = (AnyCurrentLevelLayerListenerComponent)CreateComponent(index, typeof(AnyCurrentLevelLayerListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Reads hasAnyCurrentLevelLayerListener first so the getter never runs on an empty slot; on
    /// first use, a new list is created. Example: the first call makes a list of one and adds the
    /// slot, and the second call appends to that same list, giving two, and replaces the slot.
    /// </summary>
    public void AddAnyCurrentLevelLayerListener(IAnyCurrentLevelLayerListener value) {
        var list = hasAnyCurrentLevelLayerListener ? anyCurrentLevelLayerListener.value : new List<IAnyCurrentLevelLayerListener>();
        list.Add(value);
        ReplaceAnyCurrentLevelLayerListener(list);
    }

    /// <summary>
    /// Separate from the current-level-layer listener slot, so each keeps its own list.
    /// </summary>
    public AnyCurrentLevelListenerComponent anyCurrentLevelListener { get { return (AnyCurrentLevelListenerComponent)GetComponent(GameComponentsLookup.AnyCurrentLevelListener); } }
    public bool hasAnyCurrentLevelListener { get { return HasComponent(GameComponentsLookup.AnyCurrentLevelListener); } }

    public void ReplaceAnyCurrentLevelListener(List<IAnyCurrentLevelListener> newValue) {
        var index = GameComponentsLookup.AnyCurrentLevelListener;
        AnyCurrentLevelListenerComponent component = (AnyCurrentLevelListenerComponent)CreateComponent(index, typeof(AnyCurrentLevelListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Appending and re-storing in one step means the first call raises an add and each later call
    /// raises one replace. Registering many listeners one by one therefore raises as many events,
    /// all carrying the same growing list.
    /// </summary>
    public void AddAnyCurrentLevelListener(IAnyCurrentLevelListener value) {
        var list = hasAnyCurrentLevelListener ? anyCurrentLevelListener.value : new List<IAnyCurrentLevelListener>();
        list.Add(value);
        ReplaceAnyCurrentLevelListener(list);
    }

    /// <summary>
    /// Cast read of the removed-current-level listener slot. Use it only on an entity known to hold
    /// that slot, because Entitas fails on an empty one.
    /// </summary>
    public AnyCurrentLevelRemovedListenerComponent anyCurrentLevelRemovedListener { get { return (AnyCurrentLevelRemovedListenerComponent)GetComponent(GameComponentsLookup.AnyCurrentLevelRemovedListener); } }

    public AnyGeometryListenerComponent anyGeometryListener { get { return (AnyGeometryListenerComponent)GetComponent(GameComponentsLookup.AnyGeometryListener); } }
    public bool hasAnyGeometryListener { get { return HasComponent(GameComponentsLookup.AnyGeometryListener); } }

    /// <summary>
    /// Same replace pattern as the other listener slots. Passing an empty list keeps the slot
    /// attached with nothing in it, so hasAnyGeometryListener still reports true.
    /// </summary>
    public void ReplaceAnyGeometryListener(List<IAnyGeometryListener> newValue) {
        var index = GameComponentsLookup.AnyGeometryListener;
        AnyGeometryListenerComponent component = (AnyGeometryListenerComponent)CreateComponent(index, typeof(AnyGeometryListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// The list grows without any check, so listeners sit in the list in the order these calls were
    /// made.
    /// </summary>
    public void AddAnyGeometryListener(IAnyGeometryListener value) {
        var list = hasAnyGeometryListener ? anyGeometryListener.value : new List<IAnyGeometryListener>();
        list.Add(value);
        ReplaceAnyGeometryListener(list);
    }

    public AnyHitListenerComponent anyHitListener { get { return (AnyHitListenerComponent)GetComponent(GameComponentsLookup.AnyHitListener); } }
    public bool hasAnyHitListener { get { return HasComponent(GameComponentsLookup.AnyHitListener); } }

    /// <summary>
    /// When the slot was filled, Entitas swaps in the new component and returns the old one to the
    /// slot's pool. The old one still references the same list, because AddAnyHitListener passes
    /// that list along.
    /// </summary>
    public void ReplaceAnyHitListener(List<IAnyHitListener> newValue) {
        var index = GameComponentsLookup.AnyHitListener;
        AnyHitListenerComponent component = (AnyHitListenerComponent)CreateComponent(index, typeof(AnyHitListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void AddAnyHitListener(IAnyHitListener value) {
        // Example: on an entity with no hit-listener slot, hasAnyHitListener is false, so a
        // one-element list is built and ReplaceAnyHitListener adds the slot rather than replacing
        // it.
        var list = hasAnyHitListener ? anyHitListener.value : new List<IAnyHitListener>();
        list.Add(value);
        ReplaceAnyHitListener(list);
    }

    public AnyLevelCompleteListenerComponent anyLevelCompleteListener { get { return (AnyLevelCompleteListenerComponent)GetComponent(GameComponentsLookup.AnyLevelCompleteListener); } }
    public bool hasAnyLevelCompleteListener { get { return HasComponent(GameComponentsLookup.AnyLevelCompleteListener); } }

    public void ReplaceAnyLevelCompleteListener(List<IAnyLevelCompleteListener> newValue) {
        var index = GameComponentsLookup.AnyLevelCompleteListener;
        AnyLevelCompleteListenerComponent component = (AnyLevelCompleteListenerComponent)CreateComponent(index, typeof(AnyLevelCompleteListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Nothing rejects a listener already in the list, so adding the same object twice stores it
    /// twice.
    /// </summary>
    public void AddAnyLevelCompleteListener(IAnyLevelCompleteListener value) {
        var list = hasAnyLevelCompleteListener ? anyLevelCompleteListener.value : new List<IAnyLevelCompleteListener>();
        list.Add(value);
        ReplaceAnyLevelCompleteListener(list);
    }

    /// <summary>
    /// Listener list for the removed-level-complete slot. It is separate from
    /// anyLevelCompleteListener, so registering on one does not put a listener in the other.
    /// </summary>
    public AnyLevelCompleteRemovedListenerComponent anyLevelCompleteRemovedListener { get { return (AnyLevelCompleteRemovedListenerComponent)GetComponent(GameComponentsLookup.AnyLevelCompleteRemovedListener); } }
    public bool hasAnyLevelCompleteRemovedListener { get { return HasComponent(GameComponentsLookup.AnyLevelCompleteRemovedListener); } }

    /// <summary>
    /// To drop one listener, pass a list without it, for example a copy of the current list with
    /// that entry removed. This swaps the component and announces the change, whereas editing the
    /// stored list directly does not.
    /// </summary>
    public void ReplaceAnyLevelCompleteRemovedListener(List<IAnyLevelCompleteRemovedListener> newValue) {
        var index = GameComponentsLookup.AnyLevelCompleteRemovedListener;
        AnyLevelCompleteRemovedListenerComponent component = (AnyLevelCompleteRemovedListenerComponent)CreateComponent(index, typeof(AnyLevelCompleteRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void AddAnyLevelCompleteRemovedListener(IAnyLevelCompleteRemovedListener value) {
        var list = hasAnyLevelCompleteRemovedListener ? anyLevelCompleteRemovedListener.value : new List<IAnyLevelCompleteRemovedListener>();
        list.Add(value);
        ReplaceAnyLevelCompleteRemovedListener(list);
    }

    public AnyLevelEditorModeListenerComponent anyLevelEditorModeListener { get { return (AnyLevelEditorModeListenerComponent)GetComponent(GameComponentsLookup.AnyLevelEditorModeListener); } }
    public bool hasAnyLevelEditorModeListener { get { return HasComponent(GameComponentsLookup.AnyLevelEditorModeListener); } }

    public void ReplaceAnyLevelEditorModeListener(List<IAnyLevelEditorModeListener> newValue) {
        var index = GameComponentsLookup.AnyLevelEditorModeListener;
        AnyLevelEditorModeListenerComponent component = (AnyLevelEditorModeListenerComponent)CreateComponent(index, typeof(AnyLevelEditorModeListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// The slot belongs to this entity, so listeners added here live on this entity's list only.
    /// </summary>
    public void AddAnyLevelEditorModeListener(IAnyLevelEditorModeListener value) {
        var list = hasAnyLevelEditorModeListener ? anyLevelEditorModeListener.value : new List<IAnyLevelEditorModeListener>();
        list.Add(value);
        ReplaceAnyLevelEditorModeListener(list);
    }

    public AnyLevelEditorModeRemovedListenerComponent anyLevelEditorModeRemovedListener { get { return (AnyLevelEditorModeRemovedListenerComponent)GetComponent(GameComponentsLookup.AnyLevelEditorModeRemovedListener); } }
    public bool hasAnyLevelEditorModeRemovedListener { get { return HasComponent(GameComponentsLookup.AnyLevelEditorModeRemovedListener); } }

    public void ReplaceAnyLevelEditorModeRemovedListener(List<IAnyLevelEditorModeRemovedListener> newValue) {
        var index = GameComponentsLookup.AnyLevelEditorModeRemovedListener;
        AnyLevelEditorModeRemovedListenerComponent component = (AnyLevelEditorModeRemovedListenerComponent)CreateComponent(index, typeof(AnyLevelEditorModeRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void AddAnyLevelEditorModeRemovedListener(IAnyLevelEditorModeRemovedListener value) {
        var list = hasAnyLevelEditorModeRemovedListener ? anyLevelEditorModeRemovedListener.value : new List<IAnyLevelEditorModeRemovedListener>();
        list.Add(value);
        ReplaceAnyLevelEditorModeRemovedListener(list);
    }

    public AnyLevelFailedListenerComponent anyLevelFailedListener { get { return (AnyLevelFailedListenerComponent)GetComponent(GameComponentsLookup.AnyLevelFailedListener); } }
    public bool hasAnyLevelFailedListener { get { return HasComponent(GameComponentsLookup.AnyLevelFailedListener); } }

    /// <summary>
    /// Exactly the list passed is stored. Passing the list already held re-announces the slot
    /// without altering its contents, which is what AddAnyLevelFailedListener relies on after
    /// appending.
    /// </summary>
    public void ReplaceAnyLevelFailedListener(List<IAnyLevelFailedListener> newValue) {
        var index = GameComponentsLookup.AnyLevelFailedListener;
        AnyLevelFailedListenerComponent component = (AnyLevelFailedListenerComponent)CreateComponent(index, typeof(AnyLevelFailedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// The list is read through the anyLevelFailedListener getter only when the has-check passes,
    /// so an empty slot never reaches the cast in that getter.
    /// </summary>
    public void AddAnyLevelFailedListener(IAnyLevelFailedListener value) {
        var list = hasAnyLevelFailedListener ? anyLevelFailedListener.value : new List<IAnyLevelFailedListener>();
        list.Add(value);
        ReplaceAnyLevelFailedListener(list);
    }

    public AnyLevelFailedRemovedListenerComponent anyLevelFailedRemovedListener { get { return (AnyLevelFailedRemovedListenerComponent)GetComponent(GameComponentsLookup.AnyLevelFailedRemovedListener); } }
    public bool hasAnyLevelFailedRemovedListener { get { return HasComponent(GameComponentsLookup.AnyLevelFailedRemovedListener); } }

    public void ReplaceAnyLevelFailedRemovedListener(List<IAnyLevelFailedRemovedListener> newValue) {
        var index = GameComponentsLookup.AnyLevelFailedRemovedListener;
        AnyLevelFailedRemovedListenerComponent component = (AnyLevelFailedRemovedListenerComponent)CreateComponent(index, typeof(AnyLevelFailedRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void AddAnyLevelFailedRemovedListener(IAnyLevelFailedRemovedListener value) {
        var list = hasAnyLevelFailedRemovedListener ? anyLevelFailedRemovedListener.value : new List<IAnyLevelFailedRemovedListener>();
        list.Add(value);
        ReplaceAnyLevelFailedRemovedListener(list);
    }

    /// <summary>
    /// Cast read of the level-layers listener slot. It fails on an entity that lacks the slot, so
    /// call it only where the slot is known to exist.
    /// </summary>
    public AnyLevelLayersListenerComponent anyLevelLayersListener { get { return (AnyLevelLayersListenerComponent)GetComponent(GameComponentsLookup.AnyLevelLayersListener); } }

    public AnyPendingGeometryAnimationListenerComponent anyPendingGeometryAnimationListener { get { return (AnyPendingGeometryAnimationListenerComponent)GetComponent(GameComponentsLookup.AnyPendingGeometryAnimationListener); } }
    public bool hasAnyPendingGeometryAnimationListener { get { return HasComponent(GameComponentsLookup.AnyPendingGeometryAnimationListener); } }

    public void ReplaceAnyPendingGeometryAnimationListener(List<IAnyPendingGeometryAnimationListener> newValue) {
        var index = GameComponentsLookup.AnyPendingGeometryAnimationListener;
        AnyPendingGeometryAnimationListenerComponent component = (AnyPendingGeometryAnimationListenerComponent)CreateComponent(index, typeof(AnyPendingGeometryAnimationListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Example: three calls on a fresh entity add the slot once, then replace it twice, ending with
    /// one list of three listeners.
    /// </summary>
    public void AddAnyPendingGeometryAnimationListener(IAnyPendingGeometryAnimationListener value) {
        var list = hasAnyPendingGeometryAnimationListener ? anyPendingGeometryAnimationListener.value : new List<IAnyPendingGeometryAnimationListener>();
        list.Add(value);
        ReplaceAnyPendingGeometryAnimationListener(list);
    }

    public AnyPendingGeometryAnimationRemovedListenerComponent anyPendingGeometryAnimationRemovedListener { get { return (AnyPendingGeometryAnimationRemovedListenerComponent)GetComponent(GameComponentsLookup.AnyPendingGeometryAnimationRemovedListener); } }
    public bool hasAnyPendingGeometryAnimationRemovedListener { get { return HasComponent(GameComponentsLookup.AnyPendingGeometryAnimationRemovedListener); } }

    public void ReplaceAnyPendingGeometryAnimationRemovedListener(List<IAnyPendingGeometryAnimationRemovedListener> newValue) {
        var index = GameComponentsLookup.AnyPendingGeometryAnimationRemovedListener;
        AnyPendingGeometryAnimationRemovedListenerComponent component = (AnyPendingGeometryAnimationRemovedListenerComponent)CreateComponent(index, typeof(AnyPendingGeometryAnimationRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void AddAnyPendingGeometryAnimationRemovedListener(IAnyPendingGeometryAnimationRemovedListener value) {
        var list = hasAnyPendingGeometryAnimationRemovedListener ? anyPendingGeometryAnimationRemovedListener.value : new List<IAnyPendingGeometryAnimationRemovedListener>();
        list.Add(value);
        ReplaceAnyPendingGeometryAnimationRemovedListener(list);
    }

    public AnyRemainingShotsListenerComponent anyRemainingShotsListener { get { return (AnyRemainingShotsListenerComponent)GetComponent(GameComponentsLookup.AnyRemainingShotsListener); } }
    public bool hasAnyRemainingShotsListener { get { return HasComponent(GameComponentsLookup.AnyRemainingShotsListener); } }

    public void ReplaceAnyRemainingShotsListener(List<IAnyRemainingShotsListener> newValue) {
        var index = GameComponentsLookup.AnyRemainingShotsListener;
        AnyRemainingShotsListenerComponent component = (AnyRemainingShotsListenerComponent)CreateComponent(index, typeof(AnyRemainingShotsListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Registering here does not need a remaining-shots value on the entity; this listener slot and
    /// the RemainingShots slot are independent.
    /// </summary>
    public void AddAnyRemainingShotsListener(IAnyRemainingShotsListener value) {
        var list = hasAnyRemainingShotsListener ? anyRemainingShotsListener.value : new List<IAnyRemainingShotsListener>();
        list.Add(value);
        ReplaceAnyRemainingShotsListener(list);
    }

    public AnySelectedColorIndexListenerComponent anySelectedColorIndexListener { get { return (AnySelectedColorIndexListenerComponent)GetComponent(GameComponentsLookup.AnySelectedColorIndexListener); } }

    public AnyShootTargetListenerComponent anyShootTargetListener { get { return (AnyShootTargetListenerComponent)GetComponent(GameComponentsLookup.AnyShootTargetListener); } }
    public bool hasAnyShootTargetListener { get { return HasComponent(GameComponentsLookup.AnyShootTargetListener); } }

    public void ReplaceAnyShootTargetListener(List<IAnyShootTargetListener> newValue) {
        var index = GameComponentsLookup.AnyShootTargetListener;
        AnyShootTargetListenerComponent component = (AnyShootTargetListenerComponent)CreateComponent(index, typeof(AnyShootTargetListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// As with the other listener Add methods, the stored list is mutated before the replace, so
    /// any code still holding the previous component sees the new listener too.
    /// </summary>
    public void AddAnyShootTargetListener(IAnyShootTargetListener value) {
        var list = hasAnyShootTargetListener ? anyShootTargetListener.value : new List<IAnyShootTargetListener>();
        list.Add(value);
        ReplaceAnyShootTargetListener(list);
    }

    public AnyTutorialStageListenerComponent anyTutorialStageListener { get { return (AnyTutorialStageListenerComponent)GetComponent(GameComponentsLookup.AnyTutorialStageListener); } }
    public bool hasAnyTutorialStageListener { get { return HasComponent(GameComponentsLookup.AnyTutorialStageListener); } }

    public void ReplaceAnyTutorialStageListener(List<IAnyTutorialStageListener> newValue) {
        var index = GameComponentsLookup.AnyTutorialStageListener;
        AnyTutorialStageListenerComponent component = (AnyTutorialStageListenerComponent)CreateComponent(index, typeof(AnyTutorialStageListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Tutorial-stage listeners go on this entity's own list; nothing is read from or written to
    /// the TutorialStage value slot.
    /// </summary>
    public void AddAnyTutorialStageListener(IAnyTutorialStageListener value) {
        var list = hasAnyTutorialStageListener ? anyTutorialStageListener.value : new List<IAnyTutorialStageListener>();
        list.Add(value);
        ReplaceAnyTutorialStageListener(list);
    }

    public AnyTutorialStageRemovedListenerComponent anyTutorialStageRemovedListener { get { return (AnyTutorialStageRemovedListenerComponent)GetComponent(GameComponentsLookup.AnyTutorialStageRemovedListener); } }
    public bool hasAnyTutorialStageRemovedListener { get { return HasComponent(GameComponentsLookup.AnyTutorialStageRemovedListener); } }

    public void ReplaceAnyTutorialStageRemovedListener(List<IAnyTutorialStageRemovedListener> newValue) {
        var index = GameComponentsLookup.AnyTutorialStageRemovedListener;
        AnyTutorialStageRemovedListenerComponent component = (AnyTutorialStageRemovedListenerComponent)CreateComponent(index, typeof(AnyTutorialStageRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removed-stage listeners are kept apart from the stage listeners, so each kind needs its own
    /// registration.
    /// </summary>
    public void AddAnyTutorialStageRemovedListener(IAnyTutorialStageRemovedListener value) {
        var list = hasAnyTutorialStageRemovedListener ? anyTutorialStageRemovedListener.value : new List<IAnyTutorialStageRemovedListener>();
        list.Add(value);
        ReplaceAnyTutorialStageRemovedListener(list);
    }

    /// <summary>
    /// Shared instance attached when this slot's pool is empty. Because it is static, every entity
    /// that sets isAppCanvas while the pool is empty holds this same object.
    /// </summary>
    static readonly AppCanvasComponent appCanvasComponent = new AppCanvasComponent();

    /// <summary>
    /// Marker property: the getter only tests the slot, and the setter acts only when the value
    /// changes. Setting true on a marked entity, or false on an unmarked one, does nothing, and
    /// RemoveComponent never sees an empty slot.
    /// </summary>
    public bool isAppCanvas {
        get { return HasComponent(GameComponentsLookup.AppCanvas); }
        set {
            if (value != isAppCanvas) {
                var index = GameComponentsLookup.AppCanvas;
                if (value) {
                    // A component popped from the slot's pool is reused before falling back to the
                    // static instance. Example: after one entity clears the flag, Entitas has
                    // pushed that instance onto the pool, and the next entity that sets the flag
                    // pops it back.
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : appCanvasComponent;

                    // AddComponent here cannot meet a filled slot, because the setter has just
                    // checked that the flag was off.
                    AddComponent(index, component);
                } else {
                    // Entitas pushes the detached instance onto this slot's pool, which is where
                    // the pop finds it the next time any entity sets the flag.
                    RemoveComponent(index);
                }
            }
        }
    }

    public AssetComponent asset { get { return (AssetComponent)GetComponent(GameComponentsLookup.Asset); } }
    public bool hasAsset { get { return HasComponent(GameComponentsLookup.Asset); } }

    /// <summary>
    /// Entitas rejects a second AddAsset on the same entity, so a new asset needs a fresh entity or
    /// the slot removed first.
    /// </summary>
    public void AddAsset(string newValue) {
        var index = GameComponentsLookup.Asset;
        AssetComponent component = (AssetComponent)CreateComponent(index, typeof(AssetComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    public ColorIndexComponent colorIndex { get { return (ColorIndexComponent)GetComponent(GameComponentsLookup.ColorIndex); } }
    public bool hasColorIndex { get { return HasComponent(GameComponentsLookup.ColorIndex); } }

    /// <summary>
    /// Use this for the first color index; ReplaceColorIndex is the form to call once a value may
    /// already exist. Example: AddColorIndex(2) then ReplaceColorIndex(5) leaves 5, whereas calling
    /// AddColorIndex(5) instead would fail.
    /// </summary>
    public void AddColorIndex(int newValue) {
        var index = GameComponentsLookup.ColorIndex;
        ColorIndexComponent component = (ColorIndexComponent)CreateComponent(index, typeof(ColorIndexComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace also fills an empty slot, so it can stand in for AddColorIndex. It raises a replace
    /// even when the new value equals the old one, since no comparison is made.
    /// </summary>
    public void ReplaceColorIndex(int newValue) {
        var index = GameComponentsLookup.ColorIndex;
        ColorIndexComponent component = (ColorIndexComponent)CreateComponent(index, typeof(ColorIndexComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    public ColorIndexListenerComponent colorIndexListener { get { return (ColorIndexListenerComponent)GetComponent(GameComponentsLookup.ColorIndexListener); } }
    public bool hasColorIndexListener { get { return HasComponent(GameComponentsLookup.ColorIndexListener); } }

    public void ReplaceColorIndexListener(List<IColorIndexListener> newValue) {
        var index = GameComponentsLookup.ColorIndexListener;
        ColorIndexListenerComponent component = (ColorIndexListenerComponent)CreateComponent(index, typeof(ColorIndexListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Per-entity listeners for color index changes; the list lives in the ColorIndexListener slot,
    /// apart from the ColorIndex value slot.
    /// </summary>
    public void AddColorIndexListener(IColorIndexListener value) {
        var list = hasColorIndexListener ? colorIndexListener.value : new List<IColorIndexListener>();
        list.Add(value);
        ReplaceColorIndexListener(list);
    }

    static readonly ColorSelectorComponent colorSelectorComponent = new ColorSelectorComponent();

    public bool isColorSelector {
        get { return HasComponent(GameComponentsLookup.ColorSelector); }
        set {
            // Same change guard as isAppCanvas: assigning the current value is ignored.
            if (value != isColorSelector) {
                var index = GameComponentsLookup.ColorSelector;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : colorSelectorComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for the Continue marker, used only when no pooled instance is waiting.
    /// </summary>
    static readonly ContinueComponent continueComponent = new ContinueComponent();

    public bool isContinue {
        get { return HasComponent(GameComponentsLookup.Continue); }
        set {
            if (value != isContinue) {
                var index = GameComponentsLookup.Continue;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : continueComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Cast read of the current level number. It fails if the slot is empty, so test
    /// hasCurrentLevel first.
    /// </summary>
    public CurrentLevelComponent currentLevel { get { return (CurrentLevelComponent)GetComponent(GameComponentsLookup.CurrentLevel); } }
    public bool hasCurrentLevel { get { return HasComponent(GameComponentsLookup.CurrentLevel); } }

    /// <summary>
    /// Fails if a current level is already attached. The number is stored unchecked, so zero or
    /// negative values pass through.
    /// </summary>
    public void AddCurrentLevel(int newValue) {
        var index = GameComponentsLookup.CurrentLevel;
        CurrentLevelComponent component = (CurrentLevelComponent)CreateComponent(index, typeof(CurrentLevelComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Example: ReplaceCurrentLevel(3) on an entity holding 2 attaches a new component with 3 and
    /// hands the old one back to the slot's pool.
    /// </summary>
    public void ReplaceCurrentLevel(int newValue) {
        var index = GameComponentsLookup.CurrentLevel;
        CurrentLevelComponent component = (CurrentLevelComponent)CreateComponent(index, typeof(CurrentLevelComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    public CurrentLevelLayerComponent currentLevelLayer { get { return (CurrentLevelLayerComponent)GetComponent(GameComponentsLookup.CurrentLevelLayer); } }
    public bool hasCurrentLevelLayer { get { return HasComponent(GameComponentsLookup.CurrentLevelLayer); } }

    /// <summary>
    /// Fails if a layer index is already attached. ReplaceCurrentLevelLayer covers later changes
    /// and also fills an empty slot.
    /// </summary>
    public void AddCurrentLevelLayer(int newValue) {
        var index = GameComponentsLookup.CurrentLevelLayer;
        CurrentLevelLayerComponent component = (CurrentLevelLayerComponent)CreateComponent(index, typeof(CurrentLevelLayerComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCurrentLevelLayer(int newValue) {
        var index = GameComponentsLookup.CurrentLevelLayer;
        CurrentLevelLayerComponent component = (CurrentLevelLayerComponent)CreateComponent(index, typeof(CurrentLevelLayerComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    static readonly DestroyedComponent destroyedComponent = new DestroyedComponent();

    /// <summary>
    /// Only attaches or detaches the marker; it does not destroy the entity, which stays in its
    /// context until something calls Destroy.
    /// </summary>
    public bool isDestroyed {
        get { return HasComponent(GameComponentsLookup.Destroyed); }
        set {
            if (value != isDestroyed) {
                var index = GameComponentsLookup.Destroyed;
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
    /// Shared fallback for the GameCanvas marker, attached to any entity that sets isGameCanvas
    /// while the pool is empty.
    /// </summary>
    static readonly GameCanvasComponent gameCanvasComponent = new GameCanvasComponent();

    public bool isGameCanvas {
        get { return HasComponent(GameComponentsLookup.GameCanvas); }
        set {
            if (value != isGameCanvas) {
                var index = GameComponentsLookup.GameCanvas;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : gameCanvasComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public GameDestroyedListenerComponent gameDestroyedListener { get { return (GameDestroyedListenerComponent)GetComponent(GameComponentsLookup.GameDestroyedListener); } }
    public bool hasGameDestroyedListener { get { return HasComponent(GameComponentsLookup.GameDestroyedListener); } }

    /// <summary>
    /// Stores the given list as the destroyed-listener slot, adding the slot when the entity has
    /// none.
    /// </summary>
    public void ReplaceGameDestroyedListener(List<IGameDestroyedListener> newValue) {
        var index = GameComponentsLookup.GameDestroyedListener;
        GameDestroyedListenerComponent component = (GameDestroyedListenerComponent)CreateComponent(index, typeof(GameDestroyedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void AddGameDestroyedListener(IGameDestroyedListener value) {
        var list = hasGameDestroyedListener ? gameDestroyedListener.value : new List<IGameDestroyedListener>();
        list.Add(value);
        ReplaceGameDestroyedListener(list);
    }

    public GeometryComponent geometry { get { return (GeometryComponent)GetComponent(GameComponentsLookup.Geometry); } }
    public bool hasGeometry { get { return HasComponent(GameComponentsLookup.Geometry); } }

    /// <summary>
    /// Fails when geometry is already attached.
    /// </summary>
    public void AddGeometry(GeometryData newValue) {
        var index = GameComponentsLookup.Geometry;
        GeometryComponent component = (GeometryComponent)CreateComponent(index, typeof(GeometryComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    public GeometryListenerComponent geometryListener { get { return (GeometryListenerComponent)GetComponent(GameComponentsLookup.GeometryListener); } }
    public bool hasGeometryListener { get { return HasComponent(GameComponentsLookup.GeometryListener); } }

    public void ReplaceGeometryListener(List<IGeometryListener> newValue) {
        var index = GameComponentsLookup.GeometryListener;
        GeometryListenerComponent component = (GeometryListenerComponent)CreateComponent(index, typeof(GeometryListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void AddGeometryListener(IGeometryListener value) {
        var list = hasGeometryListener ? geometryListener.value : new List<IGeometryListener>();
        list.Add(value);
        ReplaceGeometryListener(list);
    }

    /// <summary>
    /// Cast read of the hit position and view; it fails when no hit is attached.
    /// </summary>
    public HitComponent hit { get { return (HitComponent)GetComponent(GameComponentsLookup.Hit); } }
    public bool hasHit { get { return HasComponent(GameComponentsLookup.Hit); } }

    /// <summary>
    /// Both fields are written on every call because CreateComponent may return a pooled
    /// HitComponent still holding an earlier position and view.
    /// </summary>
    public void AddHit(UnityEngine.Vector3 newPosition, IView newView) {
        var index = GameComponentsLookup.Hit;
        HitComponent component = (HitComponent)CreateComponent(index, typeof(HitComponent));
        component.Position = newPosition;
        component.View = newView;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces position and view together. To change only one, pass the current value of the other
    /// back in, e.g. ReplaceHit(hit.Position, newView).
    /// </summary>
    public void ReplaceHit(UnityEngine.Vector3 newPosition, IView newView) {
        var index = GameComponentsLookup.Hit;
        HitComponent component = (HitComponent)CreateComponent(index, typeof(HitComponent));
        component.Position = newPosition;
        component.View = newView;
        ReplaceComponent(index, component);
    }

    static readonly InputBlockedComponent inputBlockedComponent = new InputBlockedComponent();

    /// <summary>
    /// Guarded like the other markers, so setting true while already blocked raises no event; only
    /// a real change adds or removes the slot.
    /// </summary>
    public bool isInputBlocked {
        get { return HasComponent(GameComponentsLookup.InputBlocked); }
        set {
            if (value != isInputBlocked) {
                var index = GameComponentsLookup.InputBlocked;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : inputBlockedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for the LevelComplete marker. Setting isLevelComplete on several entities
    /// while the pool is empty attaches this one object to all of them.
    /// </summary>
    static readonly LevelCompleteComponent levelCompleteComponent = new LevelCompleteComponent();

    public bool isLevelComplete {
        get { return HasComponent(GameComponentsLookup.LevelComplete); }
        set {
            if (value != isLevelComplete) {
                var index = GameComponentsLookup.LevelComplete;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : levelCompleteComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Static fallback of type LevelEditorMode for the LevelEditorMode slot; the pool pop in the
    /// setter is tried first.
    /// </summary>
    static readonly LevelEditorMode levelEditorModeComponent = new LevelEditorMode();

    public bool isLevelEditorMode {
        get { return HasComponent(GameComponentsLookup.LevelEditorMode); }
        set {
            if (value != isLevelEditorMode) {
                var index = GameComponentsLookup.LevelEditorMode;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : levelEditorModeComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly LevelFailedComponent levelFailedComponent = new LevelFailedComponent();

    /// <summary>
    /// Guarded toggle: isLevelFailed = true on an entity that already has it does nothing, so no
    /// second add is raised.
    /// </summary>
    public bool isLevelFailed {
        get { return HasComponent(GameComponentsLookup.LevelFailed); }
        set {
            if (value != isLevelFailed) {
                var index = GameComponentsLookup.LevelFailed;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : levelFailedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Cast read of the layer count; it fails on an empty slot, so test hasLevelLayers first.
    /// </summary>
    public LevelLayersComponent levelLayers { get { return (LevelLayersComponent)GetComponent(GameComponentsLookup.LevelLayers); } }
    public bool hasLevelLayers { get { return HasComponent(GameComponentsLookup.LevelLayers); } }

    public void AddLevelLayers(int newValue) {
        var index = GameComponentsLookup.LevelLayers;
        LevelLayersComponent component = (LevelLayersComponent)CreateComponent(index, typeof(LevelLayersComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Example: ReplaceLevelLayers(4) on an entity with no layers slot adds it with 4; a second
    /// call with 6 swaps in a component holding 6.
    /// </summary>
    public void ReplaceLevelLayers(int newValue) {
        var index = GameComponentsLookup.LevelLayers;
        LevelLayersComponent component = (LevelLayersComponent)CreateComponent(index, typeof(LevelLayersComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Cast read of the modal category; test hasModalCategory before reading.
    /// </summary>
    public ModalCategoryComponent modalCategory { get { return (ModalCategoryComponent)GetComponent(GameComponentsLookup.ModalCategory); } }
    public bool hasModalCategory { get { return HasComponent(GameComponentsLookup.ModalCategory); } }

    /// <summary>
    /// Fails if a modal category is already attached. This is the game context's ModalCategory
    /// slot, separate from the app context's ModalStack index that Contexts keys by ModalCategory.
    /// </summary>
    public void AddModalCategory(ModalCategory newValue) {
        var index = GameComponentsLookup.ModalCategory;
        ModalCategoryComponent component = (ModalCategoryComponent)CreateComponent(index, typeof(ModalCategoryComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Shared fallback for the Modal marker. Modal is a separate slot from ModalCategory and
    /// TopModal, so each is set on its own.
    /// </summary>
    static readonly ModalComponent modalComponent = new ModalComponent();

    public bool isModal {
        get { return HasComponent(GameComponentsLookup.Modal); }
        set {
            if (value != isModal) {
                var index = GameComponentsLookup.Modal;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : modalComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public ModalStateComponent modalState { get { return (ModalStateComponent)GetComponent(GameComponentsLookup.ModalState); } }

    /// <summary>
    /// Replace both adds and updates, so the modal state can be set on an entity with or without a
    /// prior state.
    /// </summary>
    public void ReplaceModalState(ModalState newValue) {
        var index = GameComponentsLookup.ModalState;
        ModalStateComponent component = (ModalStateComponent)CreateComponent(index, typeof(ModalStateComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    static readonly NextPieceComponent nextPieceComponent = new NextPieceComponent();

    /// <summary>
    /// Guarded toggle for the NextPiece marker; clearing it on an entity that never had it does
    /// nothing.
    /// </summary>
    public bool isNextPiece {
        get { return HasComponent(GameComponentsLookup.NextPiece); }
        set {
            if (value != isNextPiece) {
                var index = GameComponentsLookup.NextPiece;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : nextPieceComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Cast read of the pool slot. Any entity returned by GetEntityWithObjectPool holds it, since
    /// that index is built from the group of entities with this slot.
    /// </summary>
    public ObjectPoolComponent objectPool { get { return (ObjectPoolComponent)GetComponent(GameComponentsLookup.ObjectPool); } }

    /// <summary>
    /// Id is the key of the ObjectPool primary index that Contexts registers on the game context.
    /// Two entities with the same Id make that index throw, and GetEntityWithObjectPool finds this
    /// entity by Id. Both fields are written because a pooled component may carry old values.
    /// </summary>
    public void AddObjectPool(string newId, DesperateDevs.Utils.ObjectPool<IView> newValue) {
        var index = GameComponentsLookup.ObjectPool;
        ObjectPoolComponent component = (ObjectPoolComponent)CreateComponent(index, typeof(ObjectPoolComponent));
        component.Id = newId;
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Cast read of the parent view; it fails when no parent has been added, so test hasParent
    /// first.
    /// </summary>
    public ParentComponent parent { get { return (ParentComponent)GetComponent(GameComponentsLookup.Parent); } }
    public bool hasParent { get { return HasComponent(GameComponentsLookup.Parent); } }

    /// <summary>
    /// Fails if a parent is already attached.
    /// </summary>
    public void AddParent(IView newValue) {
        var index = GameComponentsLookup.Parent;
        ParentComponent component = (ParentComponent)CreateComponent(index, typeof(ParentComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Shared fallback for the PendingColorAnimation marker.
    /// </summary>
    static readonly PendingColorAnimationComponent pendingColorAnimationComponent = new PendingColorAnimationComponent();

    public bool isPendingColorAnimation {
        get { return HasComponent(GameComponentsLookup.PendingColorAnimation); }
        set {
            if (value != isPendingColorAnimation) {
                var index = GameComponentsLookup.PendingColorAnimation;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : pendingColorAnimationComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Static fallback of type PendingGeometryAnimation. As with the other markers, every entity
    /// that takes it while the pool is empty shares it.
    /// </summary>
    static readonly PendingGeometryAnimation pendingGeometryAnimationComponent = new PendingGeometryAnimation();

    /// <summary>
    /// Toggles the PendingGeometryAnimation slot; with the flag already on, setting true again
    /// leaves the attached instance in place.
    /// </summary>
    public bool isPendingGeometryAnimation {
        get { return HasComponent(GameComponentsLookup.PendingGeometryAnimation); }
        set {
            if (value != isPendingGeometryAnimation) {
                var index = GameComponentsLookup.PendingGeometryAnimation;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : pendingGeometryAnimationComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for the Pooled marker, which is a different slot from ObjectPool, the one
    /// that carries a pool and its Id.
    /// </summary>
    static readonly PooledComponent pooledComponent = new PooledComponent();

    public bool isPooled {
        get { return HasComponent(GameComponentsLookup.Pooled); }
        set {
            if (value != isPooled) {
                var index = GameComponentsLookup.Pooled;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : pooledComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Read and has-check for the Position3 slot. GetComponent fails if the slot is empty, so test
    /// hasPosition3 before reading.
    /// </summary>
    public Position3Component position3 { get { return (Position3Component)GetComponent(GameComponentsLookup.Position3); } }
    public bool hasPosition3 { get { return HasComponent(GameComponentsLookup.Position3); } }

    public Position3ListenerComponent position3Listener { get { return (Position3ListenerComponent)GetComponent(GameComponentsLookup.Position3Listener); } }
    public bool hasPosition3Listener { get { return HasComponent(GameComponentsLookup.Position3Listener); } }

    /// <summary>
    /// Cast read of the shot count; test hasRemainingShots before reading, since an empty slot
    /// makes GetComponent fail.
    /// </summary>
    public RemainingShotsComponent remainingShots { get { return (RemainingShotsComponent)GetComponent(GameComponentsLookup.RemainingShots); } }
    public bool hasRemainingShots { get { return HasComponent(GameComponentsLookup.RemainingShots); } }

    public void AddRemainingShots(int newValue) {
        var index = GameComponentsLookup.RemainingShots;
        RemainingShotsComponent component = (RemainingShotsComponent)CreateComponent(index, typeof(RemainingShotsComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Stored without bounds. For example, ReplaceRemainingShots(remainingShots.Value - 1) with
    /// Value 0 stores -1.
    /// </summary>
    public void ReplaceRemainingShots(int newValue) {
        var index = GameComponentsLookup.RemainingShots;
        RemainingShotsComponent component = (RemainingShotsComponent)CreateComponent(index, typeof(RemainingShotsComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    public RotationComponent rotation { get { return (RotationComponent)GetComponent(GameComponentsLookup.Rotation); } }
    public bool hasRotation { get { return HasComponent(GameComponentsLookup.Rotation); } }

    /// <summary>
    /// Fails if a rotation is already attached; use ReplaceRotation for later changes.
    /// </summary>
    public void AddRotation(UnityEngine.Vector3 newValue) {
        var index = GameComponentsLookup.Rotation;
        RotationComponent component = (RotationComponent)CreateComponent(index, typeof(RotationComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRotation(UnityEngine.Vector3 newValue) {
        var index = GameComponentsLookup.Rotation;
        RotationComponent component = (RotationComponent)CreateComponent(index, typeof(RotationComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    public RotationListenerComponent rotationListener { get { return (RotationListenerComponent)GetComponent(GameComponentsLookup.RotationListener); } }
    public bool hasRotationListener { get { return HasComponent(GameComponentsLookup.RotationListener); } }

    public void ReplaceRotationListener(List<IRotationListener> newValue) {
        var index = GameComponentsLookup.RotationListener;
        RotationListenerComponent component = (RotationListenerComponent)CreateComponent(index, typeof(RotationListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Rotation listeners sit on this entity's list only; the Rotation value slot is written
    /// separately through AddRotation and ReplaceRotation.
    /// </summary>
    public void AddRotationListener(IRotationListener value) {
        var list = hasRotationListener ? rotationListener.value : new List<IRotationListener>();
        list.Add(value);
        ReplaceRotationListener(list);
    }

    public SelectedColorIndexComponent selectedColorIndex { get { return (SelectedColorIndexComponent)GetComponent(GameComponentsLookup.SelectedColorIndex); } }
    public bool hasSelectedColorIndex { get { return HasComponent(GameComponentsLookup.SelectedColorIndex); } }

    public void AddSelectedColorIndex(int newValue) {
        var index = GameComponentsLookup.SelectedColorIndex;
        SelectedColorIndexComponent component = (SelectedColorIndexComponent)CreateComponent(index, typeof(SelectedColorIndexComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace fills or overwrites, and the index is not checked against any range.
    /// </summary>
    public void ReplaceSelectedColorIndex(int newValue) {
        var index = GameComponentsLookup.SelectedColorIndex;
        SelectedColorIndexComponent component = (SelectedColorIndexComponent)CreateComponent(index, typeof(SelectedColorIndexComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Cast read of the shoot target's position and view; it fails when no target has been set.
    /// </summary>
    public ShootTargetComponent shootTarget { get { return (ShootTargetComponent)GetComponent(GameComponentsLookup.ShootTarget); } }
    public bool hasShootTarget { get { return HasComponent(GameComponentsLookup.ShootTarget); } }

    /// <summary>
    /// Position and view are set together, and no null check is made on the view.
    /// </summary>
    public void AddShootTarget(UnityEngine.Vector3 newPosition, IView newView) {
        var index = GameComponentsLookup.ShootTarget;
        ShootTargetComponent component = (ShootTargetComponent)CreateComponent(index, typeof(ShootTargetComponent));
        component.Position = newPosition;
        component.View = newView;
        AddComponent(index, component);
    }

    /// <summary>
    /// Also fills an empty slot, so the first target can be set with either method. Replace avoids
    /// the failure that Add raises when a target already exists.
    /// </summary>
    public void ReplaceShootTarget(UnityEngine.Vector3 newPosition, IView newView) {
        var index = GameComponentsLookup.ShootTarget;
        ShootTargetComponent component = (ShootTargetComponent)CreateComponent(index, typeof(ShootTargetComponent));
        component.Position = newPosition;
        component.View = newView;
        ReplaceComponent(index, component);
    }

    static readonly TopModalComponent topModalComponent = new TopModalComponent();

    /// <summary>
    /// Marker toggled like the rest; clearing it calls RemoveComponent only when the entity
    /// currently has the slot.
    /// </summary>
    public bool isTopModal {
        get { return HasComponent(GameComponentsLookup.TopModal); }
        set {
            if (value != isTopModal) {
                var index = GameComponentsLookup.TopModal;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : topModalComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public TopModalListenerComponent topModalListener { get { return (TopModalListenerComponent)GetComponent(GameComponentsLookup.TopModalListener); } }
    public bool hasTopModalListener { get { return HasComponent(GameComponentsLookup.TopModalListener); } }

    public void ReplaceTopModalListener(List<ITopModalListener> newValue) {
        var index = GameComponentsLookup.TopModalListener;
        TopModalListenerComponent component = (TopModalListenerComponent)CreateComponent(index, typeof(TopModalListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// TopModal listeners and TopModalRemoved listeners live in separate slots, so a listener
    /// wanting both must be added through both methods.
    /// </summary>
    public void AddTopModalListener(ITopModalListener value) {
        var list = hasTopModalListener ? topModalListener.value : new List<ITopModalListener>();
        list.Add(value);
        ReplaceTopModalListener(list);
    }

    public TopModalRemovedListenerComponent topModalRemovedListener { get { return (TopModalRemovedListenerComponent)GetComponent(GameComponentsLookup.TopModalRemovedListener); } }
    public bool hasTopModalRemovedListener { get { return HasComponent(GameComponentsLookup.TopModalRemovedListener); } }

    /// <summary>
    /// Stores exactly the given list in the top modal's removed-listener slot, adding the slot when
    /// it is absent.
    /// </summary>
    public void ReplaceTopModalRemovedListener(List<ITopModalRemovedListener> newValue) {
        var index = GameComponentsLookup.TopModalRemovedListener;
        TopModalRemovedListenerComponent component = (TopModalRemovedListenerComponent)CreateComponent(index, typeof(TopModalRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void AddTopModalRemovedListener(ITopModalRemovedListener value) {
        var list = hasTopModalRemovedListener ? topModalRemovedListener.value : new List<ITopModalRemovedListener>();
        list.Add(value);
        ReplaceTopModalRemovedListener(list);
    }

    /// <summary>
    /// Cast read of the tutorial stage number; test hasTutorialStage before reading.
    /// </summary>
    public TutorialStageComponent tutorialStage { get { return (TutorialStageComponent)GetComponent(GameComponentsLookup.TutorialStage); } }
    public bool hasTutorialStage { get { return HasComponent(GameComponentsLookup.TutorialStage); } }

    /// <summary>
    /// Fails if a tutorial stage is already attached. ReplaceTutorialStage covers later changes and
    /// also fills an empty slot.
    /// </summary>
    public void AddTutorialStage(int newValue) {
        var index = GameComponentsLookup.TutorialStage;
        TutorialStageComponent component = (TutorialStageComponent)CreateComponent(index, typeof(TutorialStageComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Example: ReplaceTutorialStage(tutorialStage.Value + 1) with stage 2 stores 3. On an entity
    /// with no stage, reading tutorialStage.Value fails first, so pass a plain number there.
    /// </summary>
    public void ReplaceTutorialStage(int newValue) {
        var index = GameComponentsLookup.TutorialStage;
        TutorialStageComponent component = (TutorialStageComponent)CreateComponent(index, typeof(TutorialStageComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Cast read of the attached IView; it fails when no view is attached.
    /// </summary>
    public ViewComponent view { get { return (ViewComponent)GetComponent(GameComponentsLookup.View); } }
    public bool hasView { get { return HasComponent(GameComponentsLookup.View); } }

    /// <summary>
    /// Fails if a view is already attached, so a second view needs the slot removed first through
    /// the base entity's RemoveComponent.
    /// </summary>
    public void AddView(IView newValue) {
        var index = GameComponentsLookup.View;
        ViewComponent component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }
}
