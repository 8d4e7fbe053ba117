/*
 * Holds listeners AnyAppInitializedEventSystem calls when AppInitialized is set on an entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyAppInitializedListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyAppInitializedListener> value;
}
