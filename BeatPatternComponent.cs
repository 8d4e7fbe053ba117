/*
 * Empty flag set on a new audio entity when a pattern counter fires; the entity is destroyed at
 * cleanup.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Audio, Event(EventTarget.Any), Cleanup(CleanupMode.DestroyEntity), Unique]
public sealed class BeatPatternComponent : IComponent { }
