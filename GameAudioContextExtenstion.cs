/*
 * Creates an audio context entity that plays the clip on the unique game audio source; the entity
 * lasts until cleanup.
 */
using DG.Tweening;
using Entitas;
using UnityEngine;

public static class GameAudioContextExtenstion
{
    public static AudioEntity CreateGameAudio(this AudioContext context, AudioClip audioClip)
    {
        var entity = context.CreateEntity();
        entity.AddAudio(audioClip, context.gameAudioSource.Value);
        return entity;
    }
}
