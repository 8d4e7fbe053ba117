using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

/// <summary>
/// Removed at cleanup, so each request plays only in the frame it is added.
/// </summary>
[Audio, Cleanup(CleanupMode.RemoveComponent)]
public sealed class AudioComponent : IComponent
{
    public AudioClip AudioClip;
    public AudioSource AudioSource;
}
