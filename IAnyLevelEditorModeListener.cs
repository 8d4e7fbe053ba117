/*
 * Callback interface for a level-editor-mode event on any game entity.
 */
using Entitas;

public interface IAnyLevelEditorModeListener {
  void OnAnyLevelEditorMode(GameEntity entity);
}
