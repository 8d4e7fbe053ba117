/*
 * Unique app marker without data whose addition raises an Any event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App, Unique, Event(EventTarget.Any)]
public sealed class GameInitializedComponent : IComponent
{
}
