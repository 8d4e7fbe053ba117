/*
 * Single game-state int array; any registered listener is notified on each replacement.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public sealed class RemainingColorsComponent : IComponent {
    public int[] Value;
}
