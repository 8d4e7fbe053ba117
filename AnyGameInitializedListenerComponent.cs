/*
 * Holds listeners AnyGameInitializedEventSystem calls when GameInitialized is set on an entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyGameInitializedListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyGameInitializedListener> value;
}
