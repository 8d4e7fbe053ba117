/*
 * Unique game-state flag marking a started round, raising an Any event when added.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public sealed class RoundStartedComponent : IComponent {
}
