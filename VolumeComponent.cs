/*
 * Optional volume for an audio request; without it, playback uses full volume.
 */
using Entitas;

[Audio]
public sealed class VolumeComponent : IComponent { public float Value; }
