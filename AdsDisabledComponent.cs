/*
 * Unique app flag, read as areAdsDisabled, that raises Any events on add and removal.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App] [Unique] [FlagPrefix("are")] [Event(EventTarget.Any)] [Event(EventTarget.Any, EventType.Removed)] public sealed class AdsDisabledComponent : IComponent { }
