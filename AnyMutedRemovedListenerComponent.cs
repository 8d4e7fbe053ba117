/*
 * List of callbacks that AnyMutedRemovedEventSystem calls when an audio entity's Muted flag
 * clears.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyMutedRemovedListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyMutedRemovedListener> value;
}
