/*
 * App-context load progress value, broadcast to Any listeners whenever it is set.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App, Event(EventTarget.Any)]
public sealed class ProgressComponent : IComponent {
    public float Value;
}
