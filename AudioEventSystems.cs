/// <summary>
/// Groups seven event systems, one for each Any listener kind, into a Feature that runs them in the
/// order they are added, and gives each one the same Contexts.
/// </summary>
public sealed class AudioEventSystems : Feature {

    public AudioEventSystems(Contexts contexts) {
        Add(new AnyBeatPatternEventSystem(contexts));
        Add(new AnyDownBeatEventSystem(contexts));
        Add(new AnyMutedEventSystem(contexts));
        Add(new AnyMutedRemovedEventSystem(contexts));
        Add(new AnyOffBeatEventSystem(contexts));
        Add(new AnyOnBeatEventSystem(contexts));
        Add(new AnyUpBeatEventSystem(contexts));
    }
}
