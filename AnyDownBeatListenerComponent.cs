/*
 * Holds listeners AnyDownBeatEventSystem calls when DownBeat is set on an audio entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyDownBeatListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyDownBeatListener> value;
}
