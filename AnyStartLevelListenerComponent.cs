/*
 * Holds the IAnyStartLevelListener callbacks attached to one entity as a list.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyStartLevelListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyStartLevelListener> value;
}
