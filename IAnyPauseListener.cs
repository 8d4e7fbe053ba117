/*
 * Callback interface for a pause event on any game state entity.
 */
using Entitas;

public interface IAnyPauseListener {
  void OnAnyPause(GameStateEntity entity);
}
