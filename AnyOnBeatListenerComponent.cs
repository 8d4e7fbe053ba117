/*
 * List of callbacks AnyOnBeatEventSystem invokes whenever an audio entity gains OnBeat.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyOnBeatListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyOnBeatListener> value;
}
