/*
 * Callback interface for pause being removed from any game state entity.
 */
using Entitas;

public interface IAnyPauseRemovedListener {
  void OnAnyPauseRemoved(GameStateEntity entity);
}
