/*
 * Unique game-state request flag raising an Any event, whose entity is destroyed at cleanup.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any), Cleanup(CleanupMode.DestroyEntity)]
public sealed class StartRoundComponent : IComponent {
}
