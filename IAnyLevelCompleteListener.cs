/*
 * Callback interface for a level-complete event on any game entity.
 */
using Entitas;

public interface IAnyLevelCompleteListener {
  void OnAnyLevelComplete(GameEntity entity);
}
