/*
 * Holds the IAnyUpBeatListener callbacks attached to one entity as a list.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyUpBeatListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyUpBeatListener> value;
}
