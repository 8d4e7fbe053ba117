/*
 * Unique, so the audio context holds only one music clip and source at a time.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Audio, Unique]
public sealed class MusicComponent : IComponent
{
    public AudioClip AudioClip;
    public AudioSource AudioSource;
}
