/*
 * Holds the IAnyStartRoundListener callbacks attached to one entity as a list.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyStartRoundListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyStartRoundListener> value;
}
