/*
 * Callback interface for current-level being removed from any game entity.
 */
using Entitas;

public interface IAnyCurrentLevelRemovedListener {
  void OnAnyCurrentLevelRemoved(GameEntity entity);
}
