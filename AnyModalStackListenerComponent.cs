/*
 * Holds the IAnyModalStackListener callbacks registered on one entity as a list.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyModalStackListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyModalStackListener> value;
}
