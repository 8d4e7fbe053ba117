/*
 * Unique audio flag; Any listeners fire both when muting starts and when it ends.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Audio, Unique, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
public sealed class MutedComponent : IComponent
{
}
