/*
 * Callback interface for a current-level-layer event on any game entity, with its int.
 */
using Entitas;

public interface IAnyCurrentLevelLayerListener {
  void OnAnyCurrentLevelLayer(GameEntity entity, int value);
}
