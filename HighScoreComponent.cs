/*
 * Unique game-state integer that notifies Any listeners when it is set.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public sealed class HighScoreComponent : IComponent {
    public int Value;
}
