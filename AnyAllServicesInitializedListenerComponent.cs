/*
 * Holds listeners AnyAllServicesInitializedEventSystem calls when AllServicesInitialized gets set
 * on an entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyAllServicesInitializedListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyAllServicesInitializedListener> value;
}
