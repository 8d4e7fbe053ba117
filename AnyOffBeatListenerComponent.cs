/*
 * List of callbacks AnyOffBeatEventSystem invokes whenever an audio entity gains OffBeat.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyOffBeatListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyOffBeatListener> value;
}
