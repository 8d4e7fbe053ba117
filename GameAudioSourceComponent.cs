/*
 * Holds the single game AudioSource, which CreateGameAudio gives to each new entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Audio, Unique]
public sealed class GameAudioSourceComponent : IComponent
{
    public AudioSource Value;

}
