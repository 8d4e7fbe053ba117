/*
 * Callback interface for a remaining-shots event on any game entity, with its int.
 */
using Entitas;

public interface IAnyRemainingShotsListener {
  void OnAnyRemainingShots(GameEntity entity, int value);
}
