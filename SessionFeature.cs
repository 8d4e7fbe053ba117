/// <summary>
/// Adds the initial session start ahead of the pause-driven session tracking.
/// </summary>
public sealed class SessionFeature : Feature {
    public SessionFeature(Contexts contexts) {
        Add(new StartInitialSessionSystem(contexts));
        Add(new SessionSystem(contexts));
    }
}
