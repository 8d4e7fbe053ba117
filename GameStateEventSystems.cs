/// <summary>
/// Bundles nine systems into one Feature that runs them in the order added, with
/// AnyPauseEventSystem directly followed by its Removed counterpart.
/// </summary>
public sealed class GameStateEventSystems : Feature {

    public GameStateEventSystems(Contexts contexts) {
        Add(new AnyGeometryProgressEventSystem(contexts));
        Add(new AnyHighScoreEventSystem(contexts));
        Add(new AnyLargestGeometryColorEventSystem(contexts));
        Add(new AnyPauseEventSystem(contexts));
        Add(new AnyPauseRemovedEventSystem(contexts));
        Add(new AnyRemainingColorsEventSystem(contexts));
        Add(new AnyRoundStartedEventSystem(contexts));
        Add(new AnyScoreEventSystem(contexts));
        Add(new AnyStartRoundEventSystem(contexts));
    }
}
