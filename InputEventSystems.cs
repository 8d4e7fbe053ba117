/// <summary>
/// Wraps AnyStartLevelEventSystem alone in a Feature of its own.
/// </summary>
public sealed class InputEventSystems : Feature {

    public InputEventSystems(Contexts contexts) {
        Add(new AnyStartLevelEventSystem(contexts));
    }
}
