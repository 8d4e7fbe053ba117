/*
 * Holds the list of IAnyLevelFailedRemovedListener callbacks attached to a single entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyLevelFailedRemovedListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyLevelFailedRemovedListener> value;
}
