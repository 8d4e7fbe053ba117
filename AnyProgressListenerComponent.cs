/*
 * Listener list AnyProgressEventSystem calls with the new value on each Progress change.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyProgressListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyProgressListener> value;
}
