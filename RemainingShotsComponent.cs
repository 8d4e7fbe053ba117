/*
 * Unique count of shots left, with an Any event when it is added or replaced.
 */
using Entitas;
using DesperateDevs.Utils;
using Entitas.CodeGeneration.Attributes;

[Unique, Event(EventTarget.Any)]
public sealed class RemainingShotsComponent : IComponent {
    public int Value;
}
