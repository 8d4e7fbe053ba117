using Entitas;

/// <summary>
/// Pitch value for audio entities; not unique, so each entity can have its own.
/// </summary>
[Audio]
public sealed class PitchComponent : IComponent
{
    public float Value;
}
