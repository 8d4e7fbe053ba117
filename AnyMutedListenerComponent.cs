/*
 * List of callbacks that AnyMutedEventSystem calls when audio entities become muted.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyMutedListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyMutedListener> value;
}
