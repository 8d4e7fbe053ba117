/*
 * Callback interface for a high-score event on any game state entity, with its int.
 */
using Entitas;

public interface IAnyHighScoreListener {
  void OnAnyHighScore(GameStateEntity entity, int value);
}
