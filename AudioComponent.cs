using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

/// <summary>
/// Its entity is destroyed at cleanup, so each request plays only in the frame it is added.
/// </summary>
[Audio, Cleanup(CleanupMode.DestroyEntity)]
public sealed class AudioComponent : IComponent
{
    public AudioClip AudioClip;
    public AudioSource AudioSource;
}
