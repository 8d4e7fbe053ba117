/*
 * Unique app component with the safe-area insets in screen pixels, raising an Any event when
 * changed.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App, Unique, Event(EventTarget.Any)]
public sealed class SafeAreaComponent : IComponent {
    public int Top, Bottom, Left, Right;
}
