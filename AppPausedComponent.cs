/*
 * Unique app flag set by Pause; Any listeners fire both when it is added and when it is removed.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App, Unique, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
public sealed class AppPausedComponent : IComponent
{
}
