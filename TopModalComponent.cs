/*
 * Flag on the top entry of a modal stack, raising self events on add and removal for the linked
 * view.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Event(EventTarget.Self)]
[Event(EventTarget.Self, EventType.Removed)]
public sealed class TopModalComponent : IComponent {
}
