/*
 * Keeps a list of IAnyHitListener objects on an entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyHitListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyHitListener> value;
}
