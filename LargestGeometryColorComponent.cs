/*
 * Single game-state int color value; any registered listener is notified on each change.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public sealed class LargestGeometryColorComponent : IComponent {
    public int Value;
}
