/// <summary>
/// Groups these event systems into one Entitas Feature, so they run together as one unit in the
/// order they are added, each built from the same Contexts instance.
/// </summary>
public sealed class GameEventSystems : Feature {

    /// <summary>
    /// Each Removed system sits right after its matching system, for example
    /// AnyLevelFailedEventSystem and then AnyLevelFailedRemovedEventSystem, so moving a line
    /// changes where that system runs relative to the rest.
    /// </summary>
    public GameEventSystems(Contexts contexts) {
        Add(new ColorIndexEventSystem(contexts));
        Add(new AnyCurrentLevelEventSystem(contexts));
        Add(new AnyCurrentLevelRemovedEventSystem(contexts));
        Add(new AnyCurrentLevelLayerEventSystem(contexts));
        Add(new GeometryEventSystem(contexts));
        Add(new AnyGeometryEventSystem(contexts));
        Add(new AnyHitEventSystem(contexts));
        Add(new AnyLevelCompleteEventSystem(contexts));
        Add(new AnyLevelCompleteRemovedEventSystem(contexts));
        Add(new AnyLevelEditorModeEventSystem(contexts));
        Add(new AnyLevelEditorModeRemovedEventSystem(contexts));
        Add(new AnyLevelFailedEventSystem(contexts));
        Add(new AnyLevelFailedRemovedEventSystem(contexts));
        Add(new AnyLevelLayersEventSystem(contexts));
        Add(new AnyPendingGeometryAnimationEventSystem(contexts));
        Add(new AnyPendingGeometryAnimationRemovedEventSystem(contexts));
        Add(new Position3EventSystem(contexts));
        Add(new AnyRemainingShotsEventSystem(contexts));
        Add(new RotationEventSystem(contexts));
        Add(new AnySelectedColorIndexEventSystem(contexts));
        Add(new AnyShootTargetEventSystem(contexts));
        Add(new TopModalEventSystem(contexts));
        Add(new TopModalRemovedEventSystem(contexts));
        Add(new AnyTutorialStageEventSystem(contexts));
        Add(new AnyTutorialStageRemovedEventSystem(contexts));
        Add(new GameDestroyedEventSystem(contexts));
    }
}
