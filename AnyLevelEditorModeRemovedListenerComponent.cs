/*
 * Keeps a list of IAnyLevelEditorModeRemovedListener objects on an entity as component data.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyLevelEditorModeRemovedListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyLevelEditorModeRemovedListener> value;
}
