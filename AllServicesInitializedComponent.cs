/*
 * Unique app-context flag, read as areAllServicesInitialized, that raises an Any event when it is
 * added.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App, Unique, Event(EventTarget.Any, EventType.Added, 10), FlagPrefix("are")]
public sealed class AllServicesInitializedComponent : IComponent { }
