/*
 * Groups the audio systems, running the mute and music systems before PlayAudioSystem.
 */
using DG.Tweening;
using Entitas;

public sealed class AudioSystems : Feature
{
    public AudioSystems(Contexts contexts)
    {
        Add(new MutedUserDataSystem(contexts));
        Add(new MuteAudioSystem(contexts));
        Add(new MusicSystem(contexts));
        
        Add(new PlayAudioSystem(contexts));    
    }
}
