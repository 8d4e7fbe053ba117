/*
 * Holds the IAnyPauseRemovedListener callbacks attached to one entity as a list.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyPauseRemovedListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyPauseRemovedListener> value;
}
