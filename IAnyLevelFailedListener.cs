/*
 * Callback interface for a level-failed event on any game entity.
 */
using Entitas;

public interface IAnyLevelFailedListener {
  void OnAnyLevelFailed(GameEntity entity);
}
