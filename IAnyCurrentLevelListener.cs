/*
 * Callback interface for a current-level event on any game entity, with its int.
 */
using Entitas;

public interface IAnyCurrentLevelListener {
  void OnAnyCurrentLevel(GameEntity entity, int value);
}
