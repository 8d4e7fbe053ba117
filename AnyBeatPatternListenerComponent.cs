/*
 * Holds listeners AnyBeatPatternEventSystem calls when BeatPattern is set on an audio entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyBeatPatternListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyBeatPatternListener> value;
}
