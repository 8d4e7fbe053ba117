/*
 * Holds the IAnyPauseListener callbacks attached to one entity as a list.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyPauseListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyPauseListener> value;
}
