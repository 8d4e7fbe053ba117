/*
 * Keeps a list of IAnyLargestGeometryColorListener objects on an entity as component data.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyLargestGeometryColorListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyLargestGeometryColorListener> value;
}
