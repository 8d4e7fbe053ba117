/*
 * Keeps the IAnyLevelLayersListener callbacks attached to one entity as a list.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyLevelLayersListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyLevelLayersListener> value;
}
