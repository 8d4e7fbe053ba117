/*
 * Unique app flag marking the app as ready; Any listeners fire when it is added, with event
 * priority 100.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App, Unique, Event(EventTarget.Any, EventType.Added, 100)]
public sealed class AppInitializedComponent : IComponent
{
}
