/*
 * Keeps a list of IAnyGeometryProgressListener objects on an entity as component data.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyGeometryProgressListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyGeometryProgressListener> value;
}
