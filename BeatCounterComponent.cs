/*
 * Entitas component whose value holds a BeatCounter for an audio entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class BeatCounterComponent : IComponent {

    public BeatCounter value;
}
