/*
 * Callback interface for level-editor-mode being removed from any game entity.
 */
using Entitas;

public interface IAnyLevelEditorModeRemovedListener {
  void OnAnyLevelEditorModeRemoved(GameEntity entity);
}
