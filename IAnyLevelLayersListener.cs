/*
 * Callback interface for a level-layers event on any game entity, with its int.
 */
using Entitas;

public interface IAnyLevelLayersListener {
  void OnAnyLevelLayers(GameEntity entity, int value);
}
