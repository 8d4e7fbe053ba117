/*
 * Flag for app and game entities; adding it raises a self event, and the generated cleanup
 * destroys flagged entities.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App, Game, Event(EventTarget.Self, EventType.Added, 999), Cleanup(CleanupMode.DestroyEntity)]
public sealed class DestroyedComponent : IComponent {}
