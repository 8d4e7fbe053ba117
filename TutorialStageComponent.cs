/*
 * Unique tutorial stage index whose setting, changing and removal raise Any events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Unique, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
public sealed class TutorialStageComponent : IComponent {
    public int Value;
}
