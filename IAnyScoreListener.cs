/*
 * Callback interface for a score event on any game state entity, with its int.
 */
using Entitas;

public interface IAnyScoreListener {
  void OnAnyScore(GameStateEntity entity, int value);
}
