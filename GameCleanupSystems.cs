/// <summary>
/// Runs both destroy systems in order: Destroyed entities first, then Continue entities.
/// </summary>
public sealed class GameCleanupSystems : Feature {

    public GameCleanupSystems(Contexts contexts) {
        Add(new DestroyDestroyedGameSystem(contexts));
        Add(new DestroyContinueGameSystem(contexts));
    }
}
