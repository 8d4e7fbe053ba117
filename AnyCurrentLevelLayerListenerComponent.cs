/*
 * Keeps a list of IAnyCurrentLevelLayerListener objects on an entity as component data.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyCurrentLevelLayerListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyCurrentLevelLayerListener> value;
}
