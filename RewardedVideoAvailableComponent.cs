/*
 * Unique app flag that raises Any events on add and removal.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App] [Unique] [Event(EventTarget.Any)] [Event(EventTarget.Any, EventType.Removed)] public sealed class RewardedVideoAvailableComponent : IComponent { }
