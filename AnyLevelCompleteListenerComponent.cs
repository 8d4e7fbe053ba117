/*
 * Holds listeners AnyLevelCompleteEventSystem calls when LevelComplete is set on an entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyLevelCompleteListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyLevelCompleteListener> value;
}
