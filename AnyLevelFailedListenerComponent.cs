/*
 * Holds listeners AnyLevelFailedEventSystem calls when LevelFailed is set on an entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyLevelFailedListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyLevelFailedListener> value;
}
