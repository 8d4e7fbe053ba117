/*
 * Holds the single app-wide AudioSource, which CreateAppAudio gives to each new audio entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Audio, Unique]
public sealed class AppAudioSourceComponent : IComponent
{
    public AudioSource Value;
}
