/*
 * Provides typed lookups over the primary indices registered in Contexts. Each method fetches the
 * index by its name constant, casts it to the key type it was registered with, and returns the one
 * entity for that key, or null when none matches.
 */
using Entitas;

public static class ContextsExtensions {

    public static AppEntity GetEntityWithModalStack(this AppContext context, ModalCategory Category) {
        return ((PrimaryEntityIndex<AppEntity, ModalCategory>)context.GetEntityIndex(Contexts.ModalStack)).GetEntity(Category);
    }

    public static GameEntity GetEntityWithObjectPool(this GameContext context, string Id) {
        return ((PrimaryEntityIndex<GameEntity, string>)context.GetEntityIndex(Contexts.ObjectPool)).GetEntity(Id);
    }

    public static AppEntity GetEntityWithPendingInitialization(this AppContext context, object Value) {
        return ((PrimaryEntityIndex<AppEntity, object>)context.GetEntityIndex(Contexts.PendingInitialization)).GetEntity(Value);
    }

    public static AppEntity GetEntityWithTheme(this AppContext context, string Id) {
        return ((PrimaryEntityIndex<AppEntity, string>)context.GetEntityIndex(Contexts.Theme)).GetEntity(Id);
    }
}
