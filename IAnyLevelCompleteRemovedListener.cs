/*
 * Callback interface for level-complete being removed from any game entity.
 */
using Entitas;

public interface IAnyLevelCompleteRemovedListener {
  void OnAnyLevelCompleteRemoved(GameEntity entity);
}
