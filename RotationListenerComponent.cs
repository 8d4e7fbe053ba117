/*
 * List of rotation listeners on an entity; code generation skips its entity API.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class RotationListenerComponent : IComponent {

    public System.Collections.Generic.List<IRotationListener> value;
}
