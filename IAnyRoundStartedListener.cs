/*
 * Callback interface for a round-started event on any game state entity.
 */
using Entitas;

public interface IAnyRoundStartedListener {
  void OnAnyRoundStarted(GameStateEntity entity);
}
