/*
 * Keeps a list of IAnyGeometryListener objects on an entity as component data.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyGeometryListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyGeometryListener> value;
}
