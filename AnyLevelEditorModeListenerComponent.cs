/*
 * Keeps a list of IAnyLevelEditorModeListener objects on an entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyLevelEditorModeListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyLevelEditorModeListener> value;
}
