/*
 * Creates an audio context entity that plays the clip on the unique app audio source, and returns
 * it.
 */
using DG.Tweening;
using Entitas;
using UnityEngine;

public static class AppAudioContextExtenstion
{
    public static AudioEntity CreateAppAudio(this AudioContext context, AudioClip audioClip)
    {
        var entity = context.CreateEntity();
        entity.AddAudio(audioClip, context.appAudioSource.Value);
        return entity;
    }
}
