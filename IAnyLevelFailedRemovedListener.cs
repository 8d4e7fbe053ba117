/*
 * Callback interface for level-failed being removed from any game entity.
 */
using Entitas;

public interface IAnyLevelFailedRemovedListener {
  void OnAnyLevelFailedRemoved(GameEntity entity);
}
