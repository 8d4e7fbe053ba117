/*
 * Single game-state float progress; any registered listener is notified on each change.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public sealed class GeometryProgressComponent : IComponent {
    public float Value;
}
