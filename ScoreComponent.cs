/*
 * Unique game-state score; its changes notify Any listeners and drive the high-score check.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public sealed class ScoreComponent : IComponent {
    public int Value;
}
