/// <summary>
/// Feature whose constructor adds one system, AnyThemeConfigEventSystem, built from the given
/// contexts.
/// </summary>
public sealed class ConfigEventSystems : Feature {

    public ConfigEventSystems(Contexts contexts) {
        Add(new AnyThemeConfigEventSystem(contexts));
    }
}
