/*
 * Unique data-less flag; adding it and removing it both raise events for any listener.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Unique, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
public sealed class PendingGeometryAnimation : IComponent { }
