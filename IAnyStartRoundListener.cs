/*
 * Callback interface for a start-round event on any game state entity.
 */
using Entitas;

public interface IAnyStartRoundListener {
  void OnAnyStartRound(GameStateEntity entity);
}
