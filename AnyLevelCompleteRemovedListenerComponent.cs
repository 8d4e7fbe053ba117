/*
 * Keeps a list of IAnyLevelCompleteRemovedListener objects on an entity as component data.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyLevelCompleteRemovedListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyLevelCompleteRemovedListener> value;
}
