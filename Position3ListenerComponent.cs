/*
 * List of position listeners on an entity; code generation skips its entity API.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class Position3ListenerComponent : IComponent {

    public System.Collections.Generic.List<IPosition3Listener> value;
}
